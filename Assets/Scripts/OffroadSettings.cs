/*
 * Holds a shared static amount of extra time for offroad levels.
 */
using UnityEngine;

public class OffroadSettings 
{
	public static float EXTRA_TIME = 0f;
}
