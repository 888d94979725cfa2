using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

/**
 * Holds the active car of the level and its parts, as GameSelect.SetCar hands them on.
 */
public class LevelCore : MonoBehaviour 
{
	public GameObject car;
	public Rigidbody carRigidbody;
	public CarUserControl carControler;
	public CompassArrow compass1;
	public CompassArrow compass2;
}
