/*
 * Editor context-menu action that bakes every child mesh into one mesh on this object and hides
 * the source objects.
 */
using UnityEngine;

public class CombineMesh : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	[ContextMenu("Combine")]
	public void Combine()
	{
		MeshFilter[] componentsInChildren = GetComponentsInChildren<MeshFilter>();
		CombineInstance[] array = new CombineInstance[componentsInChildren.Length];
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			// localToWorldMatrix puts the combined vertices in world space. They line up with the
			// originals only while this object's own transform is the identity.
			array[i].mesh = componentsInChildren[i].sharedMesh;
			array[i].transform = componentsInChildren[i].transform.localToWorldMatrix;
			componentsInChildren[i].gameObject.SetActive(value: false);
		}
		base.transform.gameObject.AddComponent<MeshFilter>().mesh = new Mesh();
		base.transform.GetComponent<MeshFilter>().mesh.CombineMeshes(array);
		// The added MeshRenderer gets no material in this method.
		base.gameObject.AddComponent<MeshRenderer>();
	}
}
