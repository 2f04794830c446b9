using System.Collections;
using UnityEngine;

public class AutoDisable : MonoBehaviour
{
	public float delay;

	private void OnEnable()
	{
		// Each enable restarts the countdown; disabling stops the pending coroutine.
		StartCoroutine(Disable());
	}

	private IEnumerator Disable()
	{
		AutoDisable autoDisable = this;
		yield return new WaitForSeconds(autoDisable.delay);
		autoDisable.gameObject.SetActive(value: false);
	}
}
