using UnityEngine;

public class CarPaint : MonoBehaviour
{
	public void SetColor(Color a)
	{
		GetComponent<Renderer>().material.color = a;
	}
}
