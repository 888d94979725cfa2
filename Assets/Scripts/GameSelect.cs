using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

/**
 * Set logic for level selection within the Game Menu UI.
 */
public class GameSelect : MonoBehaviour 
{
	// This array stores the references to the level GameObjects 
	// for activation/deactivation 
	public GameObject[] levels;

	// This stores the active car to be selected
	public GameObject car;
	public GameObject level;

	// These scripts store references to important scripts that require
	// setting to the active car 
	public CameraInit cameraInit;
	public LevelCore levelCore;
	public SpeedDisplay speedDisplay;
	public HUD_SteerWheelJS steerWheel;
	public GarageWheels garageWheels;

	public void SetCar()
	{
		// Rebuilds the array from children named "Level_1", "Level_2", and so on. The array length
		// sets how many are looked up, and a missing child throws.
		for (int i = 0; i < levels.Length; i++)
			levels [i] = level.transform.FindChild ("Level_" + (i + 1)).gameObject;

		// Set camera
		cameraInit.target = car;

		// Set car to hub control script LevelCore
		levelCore.car = car;
		levelCore.carRigidbody = car.GetComponent<Rigidbody>();
		levelCore.carControler = car.GetComponent<CarUserControl>();

		speedDisplay.gearBox = car.GetComponent<GearBox>();
		steerWheel.carControl = car.GetComponent<CarUserControl>();
		garageWheels.activeCar = car;

		//Set car to current active level start points
		StartPoint[] allStart = level.GetComponentsInChildren<StartPoint>(true);

		// Passing true includes inactive children, so start points in levels not yet shown also
		// get the car.
		foreach (StartPoint start in allStart)
			start.car = car;

		//Set car to current active level checkpoints
		CheckPoint[] allCheck = level.GetComponentsInChildren<CheckPoint>(true);

		foreach (CheckPoint check in allCheck)
			check.car = car;

		//Set car to compass
		levelCore.compass1 = car.transform.FindChild("Compass Arrow Out").GetComponent<CompassArrow>();
		levelCore.compass2 = car.transform.FindChild("Compass Arrow In").GetComponent<CompassArrow>();

		// Turn off everything under the camera pivot
		Transform[] allPivotChildren = cameraInit.transform.FindChild ("Pivot").GetComponentsInChildren<Transform> (true);

		// The result includes the pivot itself, which is why the pivot is turned back on below.
		foreach (Transform child in allPivotChildren)
			child.gameObject.SetActive (false);

		// Turn on the pivot itself
		cameraInit.transform.FindChild("Pivot").gameObject.SetActive(true);

		// With every pivot child now off, only the car's first camera is turned back on.
		car.GetComponent<OfrroadCar>().cam[0].gameObject.SetActive(true);
	}

	public void GetStartPosition()
	{
		CarSpecialSettings special = car.GetComponent<CarSpecialSettings> ();
		// Writes one entry per level, so the car's arrays must be at least levels.Length long.
		for (int i = 0; i < levels.Length; i++)
		{
			StartPoint startPoint = levels [i].GetComponentInChildren<StartPoint> ();
			special.startFixedPosition [i] = startPoint.fixedPosition;
			special.startFixedEulerAngles [i] = startPoint.fixedEulerAngles;
		}
	}

	public void CopyStartTransform()
	{
		CarSpecialSettings special = car.GetComponent<CarSpecialSettings> ();
		// activeLevelId counts from 1, so level 1 maps to index 0.
		StartPoint startPoint = levels [LevelCoreSettings.activeLevelId - 1].GetComponentInChildren<StartPoint> ();

		startPoint.debug = true;
		special.startFixedPosition [LevelCoreSettings.activeLevelId - 1] = startPoint.fixedPosition;
		special.startFixedEulerAngles [LevelCoreSettings.activeLevelId - 1] = startPoint.fixedEulerAngles;
	}

	public void SetStartTransform()
	{
		CarSpecialSettings special = car.GetComponent<CarSpecialSettings> ();
		StartPoint startPoint = levels [LevelCoreSettings.activeLevelId - 1].GetComponentInChildren<StartPoint> ();

		startPoint.debug = true;
		special.startFixedPosition [LevelCoreSettings.activeLevelId - 1] = startPoint.fixedPosition;
		special.startFixedEulerAngles [LevelCoreSettings.activeLevelId - 1] = startPoint.fixedEulerAngles;
	}

	public void ChangeCamera()
	{
		if(car.GetComponent<OfrroadCar>())
		{
			car.GetComponent<OfrroadCar>().ChangeCamera();
		}	
		
		// BikeCamera is read from this object, not the car, and is switched whether or not the car
		// has an OfrroadCar.
		GetComponent<BikeCamera>().ChangeCamera();
	}
}
