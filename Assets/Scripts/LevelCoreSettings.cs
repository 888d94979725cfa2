using UnityEngine;

public class LevelCoreSettings 
{
	// the steering type that BikeJSHelper hands to the bike's scripts
	public static int STERING_TYPE = 0;
	// counts from 1, so level 1 is the first
	public static int activeLevelId = 1;
}
