/*
 * An empty script that marks a car's compass arrow objects.
 */
using UnityEngine;

public class CompassArrow : MonoBehaviour 
{
}
