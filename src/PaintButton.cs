/*
 * On click, takes the color of this button's Image and sends it to SetColor on every active
 * CarPaint in the scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PaintButton : MonoBehaviour, IEventSystemHandler, IPointerClickHandler
{
	public void OnPointerClick(PointerEventData eventData)
	{
		CarPaint[] array = UnityEngine.Object.FindObjectsOfType<CarPaint>();
		foreach (CarPaint carPaint in array)
		{
			carPaint.SetColor(GetComponent<Image>().color);
		}
	}
}
