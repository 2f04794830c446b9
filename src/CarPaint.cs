/*
 * Sets the colour of the material on this object's Renderer.
 */
using UnityEngine;

public class CarPaint : MonoBehaviour
{
	public void SetColor(Color color)
	{
		GetComponent<Renderer>().material.color = color;
	}
}
