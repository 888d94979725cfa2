using UnityEngine;

public class BikeJSHelper : MonoBehaviour {
	public int st;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		st = LevelCoreSettings.STERING_TYPE;
		// Sent every frame to each component on this GameObject.
		gameObject.SendMessage("SteringType", LevelCoreSettings.STERING_TYPE); 
	}
}
