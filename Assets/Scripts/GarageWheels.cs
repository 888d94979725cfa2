/*
 * Marks the garage and keeps the car it currently shows.
 */
using UnityEngine;

public class GarageWheels : MonoBehaviour 
{
	public GameObject activeCar;
}
