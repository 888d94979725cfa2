using UnityEngine;

/**
 * A level's start point: where the car starts, and at which angles.
 */
public class StartPoint : MonoBehaviour 
{
	public GameObject car;
	public Vector3 fixedPosition;
	public Vector3 fixedEulerAngles;
	public bool debug;
}
