/*
 * On click, finds the object with a fixed tag, adds a LevelHelper to it and keeps it alive across
 * scene loads.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class DontDestroyPlayer : MonoBehaviour, IEventSystemHandler, IPointerClickHandler
{
	public void OnPointerClick(PointerEventData eventData)
	{
		GameObject.FindGameObjectWithTag(d.gxz.hyrs()).AddComponent<LevelHelper>();
		UnityEngine.Object.DontDestroyOnLoad(GameObject.FindGameObjectWithTag(d.gxz.hyrs()));
	}
}
