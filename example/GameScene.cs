// The engine's part: the objects that a scene of the game would hold, built in code with the values a
// scene would set. The start and the tests load it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Keeps references to the objects Load builds, so callers can set inputs and read results after
/// frames or handler calls.
/// </summary>
public class GameScene {
	public pro_bike5 bike;
	public SpeedDisplay speedDisplay;
	public GameSelect gameSelect;
	public BikeCamera bikeCamera;
	public AutoCam autoCam;
	public GameObject car;
	public StartPoint[] startPoints = new StartPoint[2];
	public CheckPoint[] checkPoints = new CheckPoint[2];
	public CargoSelector cargoSelector;
	public GameObject terrain;

	/// <summary>
	/// Engine.NewScene clears the object list and the pending coroutines first, so every Load
	/// starts an empty scene and earlier objects get no more Start or Update; bikeCameras sets how
	/// many bike cameras are built.
	/// </summary>
	public static GameScene Load(int bikeCameras = 2) {
		Engine.NewScene();
		GameScene scene = new GameScene();

		GameObject bikeObject = new GameObject("Bike");
		scene.bike = bikeObject.AddComponent<pro_bike5>();
		// The tests expect these two values to show as the label "42" and a pointer turned 45
		// degrees.
		scene.bike.engineRPM = 2500f;
		scene.bike.speed = 42.4f;
		bikeObject.AddComponent<BikeJSHelper>();
		GameObject hud = new GameObject("HUD");
		scene.speedDisplay = hud.AddComponent<SpeedDisplay>();
		scene.speedDisplay.bike = scene.bike;
		scene.speedDisplay.maxRPM = 13f;
		// The pointer and the label are built as children of the HUD, so they sit below it in the
		// hierarchy.
		scene.speedDisplay.pointer = new GameObject("Pointer", hud);
		scene.speedDisplay.speedLabel = new GameObject("Speed", hud).AddComponent<Text>();

		GameObject menu = new GameObject("Game Menu");
		GameSelect select = scene.gameSelect = menu.AddComponent<GameSelect>();
		scene.bikeCamera = menu.AddComponent<BikeCamera>();
		scene.bikeCamera.cam = new Camera[bikeCameras];
		for (int i = 0; i < bikeCameras; i++) {
			GameObject camera = new GameObject("Bike Camera " + (i + 1), menu);
			scene.bikeCamera.cam[i] = camera.AddComponent<Camera>();
			// The chained assignment turns both the camera and its listener on only for i == 0,
			// and BikeCamerasOn counts a camera only when both are on.
			scene.bikeCamera.cam[i].enabled = camera.AddComponent<AudioListener>().enabled = i == 0;
		}

		GameObject rig = new GameObject("Camera Rig");
		select.cameraInit = rig.AddComponent<CameraInit>();
		scene.autoCam = rig.AddComponent<AutoCam>();
		// AutoCam starts disabled; the tests expect it on only after SetCar and a frame, and still
		// off after a frame without SetCar.
		scene.autoCam.enabled = false;
		GameObject pivot = new GameObject("Pivot", rig);

		scene.car = new GameObject("Car");
		scene.car.AddComponent<Rigidbody>();
		scene.car.AddComponent<CarUserControl>();
		scene.car.AddComponent<GearBox>();
		// The car cameras are children of Pivot, not of the car, and both start active because
		// activeSelf defaults to true.
		scene.car.AddComponent<OfrroadCar>().cam = new[] {
			new GameObject("Car Camera 1", pivot).AddComponent<Camera>(),
			new GameObject("Car Camera 2", pivot).AddComponent<Camera>() };
		CarSpecialSettings special = scene.car.AddComponent<CarSpecialSettings>();
		// There is one slot per level; GetStartPosition fills them from the two start points.
		special.startFixedPosition = new Vector3[2];
		special.startFixedEulerAngles = new Vector3[2];
		// The order matters: the tests expect compass1 to be the Out arrow and compass2 the In
		// arrow.
		new GameObject("Compass Arrow Out", scene.car).AddComponent<CompassArrow>();
		new GameObject("Compass Arrow In", scene.car).AddComponent<CompassArrow>();
		select.car = scene.car;

		select.level = new GameObject("Levels");
		select.levels = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			// select.levels only gets a length of 2 and its entries stay null; a test makes it
			// three long and expects SetCar to throw, because Levels has only two children.
			GameObject level = new GameObject("Level_" + (i + 1), select.level);
			scene.startPoints[i] = level.AddComponent<StartPoint>();
			// Level 1 gets position (10, 0, 5) and angles (0, 90, 0); level 2 gets (20, 0, 5) and
			// (0, 180, 0).
			scene.startPoints[i].fixedPosition = new Vector3(10f * (i + 1), 0f, 5f);
			scene.startPoints[i].fixedEulerAngles = new Vector3(0f, 90f * (i + 1), 0f);
			scene.checkPoints[i] = level.AddComponent<CheckPoint>();
		}

		select.levelCore = new GameObject("Level Core").AddComponent<LevelCore>();
		select.speedDisplay = scene.speedDisplay;
		select.steerWheel = new GameObject("Steer Wheel").AddComponent<HUD_SteerWheelJS>();
		select.garageWheels = new GameObject("Garage").AddComponent<GarageWheels>();

		GameObject cargo = new GameObject("Cargo");
		scene.cargoSelector = cargo.AddComponent<CargoSelector>();
		scene.cargoSelector.cargo = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			// Index 0 is the Box and index 1 the Barrel; both start inactive until a level's cargo
			// is switched on.
			scene.cargoSelector.cargo[i] = new GameObject(i == 0 ? "Box" : "Barrel", cargo);
			scene.cargoSelector.cargo[i].AddComponent<Cargo>();
			scene.cargoSelector.cargo[i].SetActive(false);
		}
		// level 1 carries the barrel, level 2 no cargo
		scene.cargoSelector.levelCargoID = new[] { 2, 0 };
		// This is the object that cargo must hit to be lost; a hit on any other object leaves the
		// cargo in place.
		scene.terrain = new GameObject("Terrain");
		return scene;
	}

	// the names of the car cameras that are on
	public string CarCamerasOn() { return Names(car.GetComponent<OfrroadCar>().cam.Where(c => c.gameObject.activeInHierarchy)); }

	// the names of the bike cameras whose camera and listener are both on
	public string BikeCamerasOn() { return Names(bikeCamera.cam.Where(c => c.enabled && c.GetComponent<AudioListener>().enabled)); }

	/// <summary>
	/// A component takes its object's name in AddComponent, so a Transform prints as its
	/// GameObject's name; an empty sequence gives "".
	/// </summary>
	public static string Names(IEnumerable<Component> components) { return string.Join(", ", components.Select(c => c.name)); }
}
