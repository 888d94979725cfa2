// Stand-ins for two of Unity's Standard Assets scripts that the project uses, which are not part of it.
using UnityEngine;

namespace UnityStandardAssets.Cameras {
	// The follow camera: keeps the target it follows.
	public class AutoCam : MonoBehaviour {
		public Transform target;

		public void SetTarget(Transform newTarget) { target = newTarget; }
	}
}

namespace UnityStandardAssets.Vehicles.Car {
	// The car's input script; nothing of it is called.
	public class CarUserControl : MonoBehaviour { }
}
