/*
 * Marks a GameObject with a byte id so UI code can find it again, and changes its active state.
 * Lookups walk the hierarchy, including inactive children, and return the first object whose id
 * matches, so a duplicate id hides every later match. GetCamera relies on GetGameObject and keeps
 * the Camera it finds in targetCamera.
 */
using System;
using UnityEngine;

public class Activable : MonoBehaviour
{
	public byte id;

	public Camera targetCamera;

	/// <summary>
	/// Returns the cached camera when one is set. Otherwise it searches below this object for the
	/// Activable with id 166 and caches that object's Camera. If no Activable has that id, it
	/// returns null and searches again on the next call.
	/// </summary>
	public Camera GetCamera()
	{
		if (targetCamera != null)
		{
			return targetCamera;
		}
		GameObject gameObject = GetGameObject(166);
		if (gameObject != null)
		{
			targetCamera = gameObject.GetComponent<Camera>();
		}
		return targetCamera;
	}

	public void SetCamera(Camera camera)
	{
		targetCamera = camera;
	}

	public void SetActive(bool active)
	{
		// Every ScriptGUI is refreshed after the state change. FindObjectsOfType returns only
		// active objects, so inactive ScriptGUIs are skipped.
		base.gameObject.SetActive(active);
		ScriptGUI[] array = UnityEngine.Object.FindObjectsOfType<ScriptGUI>();
		foreach (ScriptGUI scriptGUI in array)
		{
			scriptGUI.Refresh();
		}
		// Runs after SetActive, so it finds GUIAnims only when activating. An inactive object
		// returns no components here without includeInactive.
		GUIAnim[] componentsInChildren = base.gameObject.GetComponentsInChildren<GUIAnim>();
		foreach (GUIAnim gUIAnim in componentsInChildren)
		{
			gUIAnim.Initialize();
		}
	}

	public GameObject GetGameObject(byte id)
	{
		// GetComponentsInChildren includes this object itself, so a matching id on this object
		// returns the object itself.
		Activable[] componentsInChildren = base.transform.GetComponentsInChildren<Activable>(includeInactive: true);
		foreach (Activable activable in componentsInChildren)
		{
			if (activable.id == id)
			{
				return activable.gameObject;
			}
		}
		return null;
	}

	public static Activable GetActivable(Canvas canvas, byte id)
	{
		Activable[] componentsInChildren = canvas.GetComponentsInChildren<Activable>(includeInactive: true);
		foreach (Activable activable in componentsInChildren)
		{
			if (activable.id == id)
			{
				return activable;
			}
		}
		return null;
	}

	public static Activable GetActivable(byte id)
	{
		// Searches only the Canvas that FindObjectOfType returns. Other canvases are ignored,
		// unlike the overload that takes a Canvas.
		Activable[] componentsInChildren = UnityEngine.Object.FindObjectOfType<Canvas>().GetComponentsInChildren<Activable>(includeInactive: true);
		foreach (Activable activable in componentsInChildren)
		{
			if (activable.id == id)
			{
				return activable;
			}
		}
		return null;
	}
}
