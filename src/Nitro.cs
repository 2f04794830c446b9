/*
 * Gives a VehicleController found in a parent a nitro value of 5 while the input button is held
 * and 1 after release, and shows the child objects only while it is on.
 */
using EVP;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Nitro : MonoBehaviour
{
	private VehicleController vehicle;

	private void Start()
	{
		// Needs a VehicleController on this object or a parent. Otherwise the Nitro methods have
		// no vehicle to set.
		vehicle = GetComponentInParent<VehicleController>();
	}

	private void Update()
	{
		if (CrossPlatformInputManager.GetButtonDown(d.gxz.hyvm()))
		{
			NitroOn();
		}
		else if (CrossPlatformInputManager.GetButtonUp(d.gxz.hyvm()))
		{
			NitroOff();
		}
	}

	public void NitroOn()
	{
		vehicle.nitro = 5;
		foreach (Transform item in base.transform)
		{
			item.gameObject.SetActive(value: true);
		}
	}

	public void NitroOff()
	{
		vehicle.nitro = 1;
		foreach (Transform item in base.transform)
		{
			item.gameObject.SetActive(value: false);
		}
	}
}
