/*
 * Static app-wide helpers that keep the screen awake, strip the default IMGUI button backgrounds,
 * and scale layout values from a 1920x1200 reference to the current screen. They also hold the
 * active level index and return the interstitial and banner ad unit ids kept in static fields.
 * Scale factors are recomputed from Screen size on every call, so they follow resolution changes
 * without any setup.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	/// <summary>
	/// Reference resolution that hand-placed GUI values are authored against; the scale getters
	/// divide the live screen size by these.
	/// </summary>
	private const float orginalWidth = 1920f;  // orginal width
	private const float orginalHeight = 1200f;   // orginal height
	
	private const string game4x4Real_INTERSTISIALS = "YOUR_AD_UNIT_ID_4X4_REAL_INTERSTITIAL";
	private const string game4x4Real_BANNER = "YOUR_AD_UNIT_ID_4X4_REAL_BANNER";
	
	private const string game4x4Cartoon_INTERSTISIALS = "YOUR_AD_UNIT_ID_4X4_CARTOON_INTERSTITIAL";
	private const string game4x4Cartoon_BANNER = "YOUR_AD_UNIT_ID_4X4_CARTOON_BANNER";
	
	private const string gameSUVDesertReal_INTERSTISIALS = "YOUR_AD_UNIT_ID_SUV_DESERT_REAL_INTERSTITIAL";
	private const string gameSUVDesertReal_BANNER = "YOUR_AD_UNIT_ID_SUV_DESERT_REAL_BANNER";
	
	private const string gameSUVDesertCartoon_INTERSTISIALS = "YOUR_AD_UNIT_ID_SUV_DESERT_CARTOON_INTERSTITIAL";
	private const string gameSUVDesertCartoon_BANNER = "YOUR_AD_UNIT_ID_SUV_DESERT_CARTOON_BANNER";
	
	private const string gameWarRescue_INTERSTISIALS = "YOUR_AD_UNIT_ID_WAR_RESCUE_INTERSTITIAL";
	private const string gameWarRescue_BANNER = "YOUR_AD_UNIT_ID_WAR_RESCUE_BANNER";
	
	private const string gameWinterRescue_INTERSTISIALS = "YOUR_AD_UNIT_ID_WINTER_RESCUE_INTERSTITIAL";
	private const string gameWinterRescue_BANNER = "YOUR_AD_UNIT_ID_WINTER_RESCUE_BANNER";
	
	private const string gameFarmingRescue_INTERSTISIALS = "YOUR_AD_UNIT_ID_FARMING_RESCUE_INTERSTITIAL";
	private const string gameFarmingRescue_BANNER = "YOUR_AD_UNIT_ID_FARMING_RESCUE_BANNER";
	
	private const string gameLumberjack_INTERSTISIALS = "YOUR_AD_UNIT_ID_LUMBERJACK_INTERSTITIAL";
	private const string gameLumberjack_BANNER = "YOUR_AD_UNIT_ID_LUMBERJACK_BANNER";
	
	private const string gameAnimalRescue_INTERSTISIALS = "YOUR_AD_UNIT_ID_ANIMAL_RESCUE_INTERSTITIAL";
	private const string gameAnimalRescue_BANNER = "YOUR_AD_UNIT_ID_ANIMAL_RESCUE_BANNER";
	
	private const string gameUAZ_INTERSTISIALS = "YOUR_AD_UNIT_ID_UAZ_INTERSTITIAL";
	private const string gameUAZ_BANNER = "YOUR_AD_UNIT_ID_UAZ_BANNER";
	
	private const string gameMOUNTAIN_INTERSTISIALS = "YOUR_AD_UNIT_ID_MOUNTAIN_INTERSTITIAL";
	private const string gameMOUNTAIN_BANNER = "YOUR_AD_UNIT_ID_MOUNTAIN_BANNER";
	
	private const string gameTRUCK_INTERSTISIALS = "YOUR_AD_UNIT_ID_TRUCK_INTERSTITIAL";
	private const string gameTRUCK_BANNER = "YOUR_AD_UNIT_ID_TRUCK_BANNER";
	
	private const string gameTaxi_INTERSTISIALS = "YOUR_AD_UNIT_ID_TAXI_INTERSTITIAL";
	private const string gameTaxi_BANNER = "YOUR_AD_UNIT_ID_TAXI_BANNER";
	
	private const string gameCubeAmbulance_INTERSTISIALS = "YOUR_AD_UNIT_ID_CUBE_AMBULANCE_INTERSTITIAL";
	private const string gameCubeAmbulance_BANNER = "YOUR_AD_UNIT_ID_CUBE_AMBULANCE_BANNER";

	public static int PARKING_GAME_ID = 1;
	public static int SUPER_PARKING_GAME_ID = 2;
	public static int SPEED_PARKING_GAME_ID = 3;
	public static int MUSCLE_PARKING_GAME_ID = 4;
	public static int PARKING_TAXI_GAME_ID = 19980;
	public static int PARKING_TAXI_SUV_GAME_ID = 10233;
	public static int PARKING_TAXI_SPEED_GAME_ID = 10361;
	public static int Pickup_GAME2_ID = 23467;
	public static int Offroad_4x4_GAME2_ID = 16467;
	public static int ATV_GAME2_ID = 93782;
	
	/// <summary>
	/// Initialised from PARKING_TAXI_GAME_ID, so it holds 19980 unless some caller reassigns it.
	/// </summary>
	public static int GAME_ID = PARKING_TAXI_GAME_ID;
	public static bool MULTI_CART = false;
	public static float SCALE_X = 1f;
	public static float SCALE_Y = 1f;
	/// <summary>
	/// Negative means no level has been set yet; GetActiveLevel reports it as 0.
	/// </summary>
	private static int ACTIVE_LEVEL = -1;
	
	/// <summary>
	/// These two fields, not the constants above, are what the getters return; they start with the
	/// same values as the cube ambulance constants.
	/// </summary>
	private static string INTERSTISIALS_AD_ID = "YOUR_AD_UNIT_ID_CUBE_AMBULANCE_INTERSTITIAL";
    private static string BANNER_AD_ID = "YOUR_AD_UNIT_ID_CUBE_AMBULANCE_BANNER";
	
	public static string getInterAdId() {
		return INTERSTISIALS_AD_ID;
	}
	
	public static string getBannerAdId() {
		return BANNER_AD_ID;
	}	
	
	public static void init(){
		// Stops the display from dimming or locking while the app runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	/// <summary>
	/// Nulls the background of all four button states in the current GUI.skin, so GUI.Button draws
	/// only its content; GUI.skin may only be touched inside OnGUI.
	/// </summary>
	public static void hideButtons() {
		GUI.skin.button.normal.background = null;
		GUI.skin.button.focused.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.button.active.background = null;		
	}
	
	public static float getScaleX() {
		// Float division because the constant is float; a 1280-wide screen gives 0.6667.
		return Screen.width/orginalWidth;	
	}
	
	public static float getScaleY() {
		// Independent of the X factor, so a 1920x1080 screen gives X 1.0 but Y 0.9 and layouts
		// stretch with aspect.
		return Screen.height/orginalHeight;
	}
	
	public static float scaleX(float val) {
		// On a 1280-wide screen scaleX(300) returns 200.
		return val * getScaleX();
	}
	
	public static float scaleY(float val) {
		return val * getScaleY();
	}
	
	public static void SetActiveLevel(int level) {
		// Stores the value unchecked; a negative level is later read back as 0.
		ACTIVE_LEVEL = level;
	}
	
	public static int GetActiveLevel() {
		// Covers the initial -1 and any negative value passed to SetActiveLevel.
		if (ACTIVE_LEVEL < 0) {
			return 0;
		}
		return ACTIVE_LEVEL;
	}
}
