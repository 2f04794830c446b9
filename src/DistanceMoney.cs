/*
 * Pays money for horizontal travel. Every two seconds it measures the ground-plane distance moved
 * and awards a fifth of it, truncated.
 */
using System.Collections;
using UnityEngine;

public class DistanceMoney : MonoBehaviour
{
	private Vector3 startPosition;

	private void Start()
	{
		StartCoroutine(DistanceTimer());
	}

	private void Update()
	{
	}

	public IEnumerator DistanceTimer()
	{
		startPosition = base.transform.position;
		yield return new WaitForSeconds(2f);
		Vector3 position = base.transform.position;
		// Zeroing both heights ignores vertical motion. For example, moving 27 units pays (int)5.4
		// = 5, and any move under 5 units pays nothing.
		startPosition.y = (position.y = 0f);
		Money.AddMoney((int)(Vector3.Distance(position, startPosition) * 0.2f));
		// Starts a fresh timer, which also resets startPosition, so each two-second window is
		// measured on its own.
		StartCoroutine(DistanceTimer());
	}
}
