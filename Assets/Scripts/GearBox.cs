/*
 * An empty script that marks the car's gear box component.
 */
using UnityEngine;

public class GearBox : MonoBehaviour 
{
}
