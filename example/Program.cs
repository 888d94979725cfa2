// The start: loads the scene, runs frames, calls the handlers that the menu's buttons call, and
// prints what each job of the scripts did.
using System;
using System.Linq;
using UnityEngine;

static class Program {
	/// <summary>
	/// Each Vector3 prints with one decimal per axis and entries are separated by spaces, e.g.
	/// "(10.0, 0.0, 5.0) (20.0, 0.0, 5.0)".
	/// </summary>
	static string Join(Vector3[] values) { return string.Join(" ", values); }

	static void Main() {
		// PlayerPrefs is static and outlives scene loads, so the saved camera index is reset
		// before the first scene restores it.
		PlayerPrefs.SetInt("Bike Camera", 0);
		GameScene scene = GameScene.Load();
		// The first frame runs Start once and then Update for each enabled script on an active
		// object.
		Engine.Frame(0.02f);
		Console.WriteLine($"1. gauge: {scene.bike.engineRPM} RPM and speed {scene.bike.speed} show label \"{scene.speedDisplay.speedLabel.text}\", pointer angle {scene.speedDisplay.angle}");

		// The type is set after the first frame, so it is the second frame's message that delivers
		// 2 to the bike.
		LevelCoreSettings.STERING_TYPE = 2;
		Engine.Frame(0.02f);
		Console.WriteLine($"2. steering type {LevelCoreSettings.STERING_TYPE}: the bike's script received {scene.bike.steringType}");

		// A fresh scene is loaded, so SetCar runs on scripts that have had no frame yet.
		scene = GameScene.Load();
		GameSelect select = scene.gameSelect;
		select.SetCar();
		LevelCore core = select.levelCore;
		Console.WriteLine($"3. SetCar: LevelCore car, rigidbody, control, compasses: {GameScene.Names(new Component[] { core.car.transform, core.carRigidbody, core.carControler, core.compass1, core.compass2 })}; camera target, gear box, steering wheel, garage: {GameScene.Names(new Component[] { select.cameraInit.target.transform, select.speedDisplay.gearBox, select.steerWheel.carControl, select.garageWheels.activeCar.transform })}");
		Console.WriteLine($"   start points and checkpoints: {GameScene.Names(scene.startPoints.Select(p => p.car.transform).Concat(scene.checkPoints.Select(p => p.car.transform)))}; pivot cameras on: {scene.CarCamerasOn()}");

		// The follow camera gets the car as its target and is turned on only in this frame, after
		// SetCar.
		Engine.Frame(0.02f);
		Console.WriteLine($"4. follow camera: AutoCam target {scene.autoCam.target.name}, enabled {scene.autoCam.enabled}");

		CarSpecialSettings special = scene.car.GetComponent<CarSpecialSettings>();
		select.GetStartPosition();
		Console.WriteLine($"5. GetStartPosition: positions {Join(special.startFixedPosition)}, angles {Join(special.startFixedEulerAngles)}");
		// activeLevelId counts from 1, so level 2 reads and writes index 1 of the car's start
		// arrays.
		LevelCoreSettings.activeLevelId = 2;
		scene.startPoints[1].fixedPosition = new Vector3(25f, 1f, -5f);
		select.CopyStartTransform();
		string copied = Join(special.startFixedPosition);
		scene.startPoints[1].fixedEulerAngles = new Vector3(0f, 45f, 0f);
		select.SetStartTransform();
		Console.WriteLine($"   level 2 moved, CopyStartTransform: positions {copied}; turned, SetStartTransform: angles {Join(special.startFixedEulerAngles)}");
		// Level 1 is restored because step 7 expects its barrel to appear.
		LevelCoreSettings.activeLevelId = 1;

		// One press moves the car and bike cameras to their second entries and saves bike index 1.
		select.ChangeCamera();
		Console.WriteLine($"6. camera button: {scene.CarCamerasOn()} and {scene.BikeCamerasOn()} on, \"Bike Camera\" {PlayerPrefs.GetInt("Bike Camera", 0)} saved");
		scene = GameScene.Load();
		Engine.Frame(0.02f);
		string restored = scene.BikeCamerasOn();
		// With three cameras the saved index 1 is restored, and one press moves it to 2, so the
		// last load shows Bike Camera 3.
		scene = GameScene.Load(3);
		Engine.Frame(0.02f);
		scene.gameSelect.ChangeCamera();
		scene = GameScene.Load(3);
		Engine.Frame(0.02f);
		Console.WriteLine($"   a new scene restores {restored}; of three, \"Bike Camera\" {PlayerPrefs.GetInt("Bike Camera", 0)} restores {scene.BikeCamerasOn()}");

		scene = GameScene.Load();
		GameObject barrel = scene.cargoSelector.cargo[1];
		// Cargo appears only 0.1 s after load, so it is still off after the first 0.05 s frame and
		// on after the second.
		Engine.Frame(0.05f);
		bool before = barrel.activeSelf;
		Engine.Frame(0.05f);
		Console.WriteLine($"7. cargo of level {LevelCoreSettings.activeLevelId}: {barrel.name} active at 0.05 s {before}, at 0.1 s {barrel.activeSelf}");

		LevelsSettings.IS_OFFROAD_PLUS = true;
		OffroadSettings.EXTRA_TIME = 30f;
		// SendMessage calls OnCollisionEnter on each of the barrel's scripts; under offroad plus,
		// hitting the terrain destroys the barrel and lowers EXTRA_TIME, and !barrel reads true
		// once it is destroyed.
		barrel.SendMessage("OnCollisionEnter", new Collision(scene.terrain));
		Console.WriteLine($"8. cargo hits the terrain: destroyed {!barrel}, offroad plus extra time 30 becomes {OffroadSettings.EXTRA_TIME}");

		Settings.init();
		// A background is set first so that hideButtons clearing it shows as "cleared" through the
		// null check.
		GUI.skin.button.hover.background = new Texture2D();
		Settings.hideButtons();
		// The screen size is set before the scale calls because scaleX and scaleY read it.
		Screen.width = 960;
		Screen.height = 600;
		Settings.SetActiveLevel(3);
		Console.WriteLine($"9. settings: sleep timeout never sleep {Screen.sleepTimeout == SleepTimeout.NeverSleep}, button hover background {GUI.skin.button.hover.background?.ToString() ?? "cleared"}, scaleX and scaleY of 200 on 960x600: {Settings.scaleX(200f)}, {Settings.scaleY(200f)}, active level {Settings.GetActiveLevel()}");
		Console.WriteLine($"   ad unit ids: {Settings.getInterAdId()}, {Settings.getBannerAdId()}");
	}
}
