using UnityEngine;

public class BikeCamera : MonoBehaviour {
	public Camera[] cam;
	private int cameraId = 0;

	// Use this for initialization
	void Start () {
		CamInit ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	// initialize camera
	void CamInit() {
		// The saved index is restored by stepping from camera 0 up to it.
		for (int i = PlayerPrefs.GetInt ("Bike Camera", 0); i > 0; i--)
			ChangeCamera ();
	}

	// changes the game camera
	public void ChangeCamera() {
		Debug.Log ("ChangeCamera");
		cam [cameraId].enabled = false;
		// Turning off the old listener first keeps only one AudioListener active.
		cam [cameraId].GetComponent<AudioListener> ().enabled = false;

		cameraId++;
		if (cameraId >= cam.Length)
			cameraId = 0;
		
		cam [cameraId].enabled = true;
		cam [cameraId].GetComponent<AudioListener> ().enabled = true;
		PlayerPrefs.SetInt ("Bike Camera", cameraId);
	}

}
