/*
 * Marks a level checkpoint that keeps a reference to the active car.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour 
{
	public GameObject car;
}
