/*
 * Turns its GameObject off delay seconds after each enable. Deactivation stops the coroutine, so
 * re-enabling starts the full delay again.
 */
using System.Collections;
using UnityEngine;

public class AutoDisable : MonoBehaviour
{
	public float delay;

	private void OnEnable()
	{
		StartCoroutine(Disable());
	}

	private IEnumerator Disable()
	{
		yield return new WaitForSeconds(delay);
		gameObject.SetActive(value: false);
	}
}
