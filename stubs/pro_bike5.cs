// Stand-in for pro_bike5, the bike physics script, which is not part of this project: it holds the
// engine RPM and the speed that its physics would drive, and keeps the steering type it receives.
using UnityEngine;

public class pro_bike5 : MonoBehaviour {
	public float engineRPM;
	public float speed;
	public int steringType;

	public float GetEngineRPM() { return engineRPM; }
	public float GetSpeed() { return speed; }

	// received by SendMessage from BikeJSHelper each frame
	void SteringType(int type) { steringType = type; }
}
