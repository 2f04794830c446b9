// Stand-in for EVP.VehicleController of the vehicle physics package: only the nitro field that Nitro sets.
using UnityEngine;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float nitro = 1;
	}
}
