using UnityEngine;

public class OfrroadCar : MonoBehaviour 
{
	// The car's cameras; SetCar turns the first one on.
	public Camera[] cam;
	private int cameraId = 0;

	// changes the car camera by its GameObject: the current one off, the next one on, back to the first after the last
	public void ChangeCamera()
	{
		cam [cameraId].gameObject.SetActive (false);

		cameraId++;
		if (cameraId >= cam.Length)
			cameraId = 0;

		cam [cameraId].gameObject.SetActive (true);
	}
}
