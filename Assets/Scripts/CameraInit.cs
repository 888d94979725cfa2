using UnityEngine;
using UnityStandardAssets.Cameras;

/**
 * This script locates the main game camera to follow the ACTIVE
 * car.
 */
public class CameraInit : MonoBehaviour 
{
	public GameObject target;

	// Use this for initialization
	void Start () 
	{
		// Read only once in Start, so setting target afterwards does not retarget AutoCam.
		if (target) 
		{
			GetComponent<AutoCam> ().SetTarget (target.transform);
			GetComponent<AutoCam> ().enabled = true;
		}
	}
	
	void Awake () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
