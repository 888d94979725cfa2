/*
 * Xunit tests that build a scene with GameScene.Load, run frames or call GameSelect's handlers,
 * and check the component fields the scripts set. Started loads a scene and runs one frame, so
 * each script's Start and Update have run. LevelCoreSettings, LevelsSettings, OffroadSettings and
 * PlayerPrefs are static and survive scene loads. For that reason, each test that relies on them
 * sets the values it needs first, and some set activeLevelId back to 1 at the end.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	/// <summary>
	/// Load followed by one 0.02 s frame, which runs every new script's Start and then Update.
	/// </summary>
	static GameScene Started(int bikeCameras = 2) {
		GameScene scene = GameScene.Load(bikeCameras);
		Engine.Frame(0.02f);
		return scene;
	}

	[Fact]
	public void GaugeShowsSpeedAndTurnsPointerByRpm() {
		GameScene scene = Started();
		Assert.Equal("42", scene.speedDisplay.speedLabel.text);
		// 2500 RPM is a quarter of maxRPM 13
		Assert.Equal(Quaternion.Euler(0, 0, 45), scene.speedDisplay.pointer.transform.localRotation);
	}

	[Fact]
	public void GaugeCapsRpmToMaxAndShowsSlowSpeedAsZero() {
		GameScene scene = GameScene.Load();
		// A very high RPM and NaN inputs both leave the pointer at -90; speeds of 1 and NaN both
		// show "0".
		foreach ((float rpm, float speed) in new[] { (99000f, 1f), (float.NaN, float.NaN) }) {
			scene.bike.engineRPM = rpm;
			scene.bike.speed = speed;
			Engine.Frame(0.02f);
			Assert.Equal(-90f, scene.speedDisplay.angle);
			Assert.Equal("0", scene.speedDisplay.speedLabel.text);
		}
	}

	[Fact]
	public void BikeScriptReceivesSteeringType() {
		// Set before the first frame, so that frame's Update delivers 3 to the bike.
		LevelCoreSettings.STERING_TYPE = 3;
		Assert.Equal(3, Started().bike.steringType);
	}

	[Fact]
	public void SetCarHandsTheCarToEveryPart() {
		GameScene scene = GameScene.Load();
		GameSelect select = scene.gameSelect;
		LevelCore core = select.levelCore;
		// The start point is switched off, yet it must still get the car, so SetCar reaches
		// inactive start points too.
		scene.startPoints[1].gameObject.SetActive(false);
		select.SetCar();
		Assert.Equal("Car, Car, Car, Compass Arrow Out, Compass Arrow In, Car, Car, Car, Car", GameScene.Names(new Component[] { core.car.transform, core.carRigidbody, core.carControler,
			core.compass1, core.compass2, select.cameraInit.target.transform, select.speedDisplay.gearBox, select.steerWheel.carControl, select.garageWheels.activeCar.transform }));
		Assert.All(scene.startPoints.Select(p => p.car).Concat(scene.checkPoints.Select(p => p.car)), car => Assert.Same(scene.car, car));
		Assert.Equal("Car Camera 1", scene.CarCamerasOn());
	}

	[Fact]
	public void SetCarThrowsWhereALevelChildIsMissing() {
		GameScene scene = GameScene.Load();
		// Three entries but only two Level_ children, so the third lookup fails.
		scene.gameSelect.levels = new GameObject[3];
		Assert.Throws<NullReferenceException>(scene.gameSelect.SetCar);
	}

	[Fact]
	public void FollowCameraTargetsTheSelectedCar() {
		GameScene scene = GameScene.Load();
		scene.gameSelect.SetCar();
		Engine.Frame(0.02f);
		Assert.Same(scene.car.transform, scene.autoCam.target);
		Assert.True(scene.autoCam.enabled);
	}

	[Fact]
	public void FollowCameraStaysOffWithoutTarget() {
		// Without SetCar there is no target, so a frame leaves AutoCam disabled.
		Assert.False(Started().autoCam.enabled);
	}

	[Fact]
	public void StartPositionsAreCopiedToTheCar() {
		GameScene scene = GameScene.Load();
		GameSelect select = scene.gameSelect;
		CarSpecialSettings special = scene.car.GetComponent<CarSpecialSettings>();
		select.SetCar();
		select.GetStartPosition();
		Assert.Equal(scene.startPoints.Select(p => p.fixedPosition), special.startFixedPosition);
		Assert.Equal(scene.startPoints.Select(p => p.fixedEulerAngles), special.startFixedEulerAngles);

		// Level id 2 addresses index 1 of the start arrays.
		LevelCoreSettings.activeLevelId = 2;
		scene.startPoints[1].fixedPosition = new Vector3(1f, 2f, 3f);
		select.CopyStartTransform();
		Assert.Equal(new Vector3(1f, 2f, 3f), special.startFixedPosition[1]);
		scene.startPoints[1].fixedEulerAngles = new Vector3(0f, 45f, 0f);
		select.SetStartTransform();
		Assert.Equal(new Vector3(0f, 45f, 0f), special.startFixedEulerAngles[1]);
		// Reset because the cargo tests and the example expect level 1.
		LevelCoreSettings.activeLevelId = 1;
	}

	[Fact]
	public void CameraButtonSwitchesAndSavedCameraIsRestored() {
		// Clears any index an earlier test saved, so the cameras start at the first entry.
		PlayerPrefs.SetInt("Bike Camera", 0);
		GameScene scene = Started();
		scene.gameSelect.SetCar();
		scene.gameSelect.ChangeCamera();
		Assert.Equal("Car Camera 2", scene.CarCamerasOn());
		Assert.Equal("Bike Camera 2", scene.BikeCamerasOn());
		// A new scene reads the saved index 1 and turns on the second bike camera.
		scene = Started();
		Assert.Equal("Bike Camera 2", scene.BikeCamerasOn());

		// The saved index counts from 0, so 2 selects the third of three cameras.
		PlayerPrefs.SetInt("Bike Camera", 2);
		scene = Started(3);
		Assert.Equal("Bike Camera 3", scene.BikeCamerasOn());
	}

	[Fact]
	public void CamerasGoBackToTheFirstAfterTheLast() {
		PlayerPrefs.SetInt("Bike Camera", 0);
		GameScene scene = Started();
		scene.gameSelect.SetCar();
		// Two presses with two cameras wrap both the bike and car cameras back to the first.
		scene.gameSelect.ChangeCamera();
		scene.gameSelect.ChangeCamera();
		Assert.Equal("Bike Camera 1", scene.BikeCamerasOn());
		Assert.Equal("Car Camera 1", scene.CarCamerasOn());
	}

	[Fact]
	public void LevelCargoComesOnAfterATenthOfASecond() {
		// Level 1's cargo is the barrel at index 1, and the box at index 0 must stay off.
		LevelCoreSettings.activeLevelId = 1;
		GameScene scene = GameScene.Load();
		Engine.Frame(0.05f);
		Assert.False(scene.cargoSelector.cargo[1].activeSelf);
		Engine.Frame(0.05f);
		Assert.Equal(new[] { false, true }, scene.cargoSelector.cargo.Select(c => c.activeSelf));
	}

	[Fact]
	public void LevelWithoutCargoActivatesNone() {
		LevelCoreSettings.activeLevelId = 2;
		GameScene scene = GameScene.Load();
		// A single 0.2 s frame passes the 0.1 s delay, yet level 2 has no cargo to turn on.
		Engine.Frame(0.2f);
		Assert.DoesNotContain(scene.cargoSelector.cargo, c => c.activeSelf);
		LevelCoreSettings.activeLevelId = 1;
	}

	[Fact]
	public void CargoIsLostOnTheTerrainWithTheExtraTime() {
		GameScene scene = GameScene.Load();
		LevelsSettings.IS_OFFROAD_PLUS = true;
		OffroadSettings.EXTRA_TIME = 30f;
		scene.cargoSelector.cargo[1].SendMessage("OnCollisionEnter", new Collision(scene.terrain));
		// The implicit bool conversion is false once Destroy has marked the barrel.
		Assert.False(scene.cargoSelector.cargo[1]);
		// With offroad plus on, the terrain hit subtracts 1000000 from the 30 seconds.
		Assert.Equal(30f - 1000000f, OffroadSettings.EXTRA_TIME);
	}

	[Fact]
	public void CargoStaysOffTheTerrainAndExtraTimeOutsideOffroadPlus() {
		GameScene scene = GameScene.Load();
		GameObject barrel = scene.cargoSelector.cargo[1];
		LevelsSettings.IS_OFFROAD_PLUS = false;
		OffroadSettings.EXTRA_TIME = 30f;
		// A hit on a non-terrain object keeps the barrel; a terrain hit outside offroad plus
		// leaves EXTRA_TIME at 30.
		barrel.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rock")));
		Assert.True(barrel);
		barrel.SendMessage("OnCollisionEnter", new Collision(scene.terrain));
		Assert.Equal(30f, OffroadSettings.EXTRA_TIME);
	}

	[Fact]
	public void SharedSettings() {
		Settings.init();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		GUIStyle button = GUI.skin.button;
		// All four button states share one texture, so hideButtons has to clear each of them.
		button.normal.background = button.focused.background = button.hover.background = button.active.background = new Texture2D();
		Settings.hideButtons();
		Assert.All(new[] { button.normal, button.focused, button.hover, button.active }, s => Assert.Null(s.background));
		Screen.width = 960;
		Screen.height = 300;
		// On 960x300, 200 scales to 100 across and 50 down.
		Assert.Equal((100f, 50f), (Settings.scaleX(200f), Settings.scaleY(200f)));
		Settings.SetActiveLevel(3);
		Assert.Equal(3, Settings.GetActiveLevel());
		Assert.Equal("YOUR_AD_UNIT_ID_CUBE_AMBULANCE_INTERSTITIAL YOUR_AD_UNIT_ID_CUBE_AMBULANCE_BANNER", Settings.getInterAdId() + " " + Settings.getBannerAdId());
	}

	[Fact]
	public void NegativeActiveLevelReadsAsZero() {
		// A negative level is read back as 0.
		Settings.SetActiveLevel(-1);
		Assert.Equal(0, Settings.GetActiveLevel());
	}
}
