/*
 * Holds a static switch that selects offroad plus rules for cargo.
 */
using UnityEngine;

public class LevelsSettings 
{
	public static bool IS_OFFROAD_PLUS = false;
}
