// Stand-in for GUIAnim of the UI animation package: Initialize only logs which object it was called on.
using UnityEngine;

public class GUIAnim : MonoBehaviour
{
	public void Initialize()
	{
		Debug.Log("GUIAnim.Initialize " + gameObject.name);
	}
}
