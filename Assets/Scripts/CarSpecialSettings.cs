using UnityEngine;

/**
 * This class holds the fixed starting position and orientation
 * for a car in each level.
 */
public class CarSpecialSettings : MonoBehaviour 
{
	/// <summary>
	/// Indexed by level number minus one; must hold at least one entry per level.
	/// </summary>
	public Vector3[] startFixedPosition;
	public Vector3[] startFixedEulerAngles;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
