/*
 * Refresh writes Money.GetMoney() into the Text on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptGUI : MonoBehaviour
{
	public void Refresh()
	{
		GetComponent<Text>().text = Money.GetMoney().ToString();
	}
}
