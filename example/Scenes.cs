/*
 * Builds each scene's objects in code after Host.Load has cleared the previous ones. Use plugs
 * Build and the scene list into Host and must run before the first Load. Make creates and places
 * objects, and the other helpers attach components and fill their public fields. LevelsScene first
 * creates the objects every level shares and keeps them in static fields. Only after that does it
 * build the ten objectives, whose helpers read those fields.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes the scripts load, built in code as the Unity scenes would wire them (names, tags,
/// public fields, which objects start inactive), with blank art and sounds. The one place that joins
/// the scripts.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// A scene's index is its place in this array, so reordering it changes the indices.
	/// </summary>
	public static readonly string[] Names = { "MainMenuScene", "ManSelection", "LevelSelection", "Levels" };

	/// <summary>
	/// LevelsScene reassigns these fields each time it is built. Stick, CarFinish, FootFinish,
	/// Flash and Objective read them, so they must be set before those helpers run.
	/// </summary>
	static GameObject mainCamera, sideCamera, manControl, carControl, arrowMan, arrowCar;

	public static void Use()
	{
		Host.SceneNames = Names;
		Host.Build = Build;
	}

	static void Build(string name)
	{
		switch (name)
		{
			case "MainMenuScene": MainMenuScene(); break;
			case "ManSelection": ManSelectionScene(); break;
			case "LevelSelection": LevelSelectionScene(); break;
			case "Levels": LevelsScene(); break;
			// An unknown name throws, and Host.Load then neither sets the new objects up nor logs
			// the load.
			default: throw new ArgumentException("no scene " + name);
		}
	}

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true, Vector3 at = default(Vector3))
	{
		// The GameObject constructor registers the object in Host.objects, so everything made here
		// becomes part of the scene being built.
		GameObject made = new GameObject(name) { tag = tag };
		if (parent != null)
			made.transform.parent = parent.transform;
		// The position is relative to the parent when there is one and is zero by default.
		made.transform.localPosition = at;
		// An inactive object cannot be found by name or tag and gets no Start or Update until it
		// is activated.
		made.SetActive(active);
		return made;
	}

	static GameObject Button(string name, GameObject parent = null, bool active = true)
	{
		GameObject button = Make(name, parent, active: active);
		// DialogButton gives the tap command's OnMouseDown and OnMouseUp messages a receiver.
		button.AddComponent<DialogButton>();
		return button;
	}

	/// <summary>A camera's AudioScript: music 0 to 12 and the click.</summary>
	static void Sound(GameObject camera)
	{
		// The AudioSource is added first because AudioScript looks it up on the same object.
		camera.AddComponent<AudioSource>();
		AudioScript sound = camera.AddComponent<AudioScript>();
		// Range(0, 13) gives 13 clips, music0 to music12, so valid playMusic indices are 0 to 12.
		sound.Music = Enumerable.Range(0, 13).Select(i => new AudioClip { name = "music" + i }).ToArray();
		sound.ButtonClick = new AudioClip { name = "click" };
	}

	static void MainMenuScene()
	{
		GameObject startApp = Make("StartApp");
		startApp.AddComponent<StartAppBackPlugin>();
		startApp.AddComponent<GameIds>();
		Make("Car").AddComponent<RotateCarScript>().RotationValue = 30;
		GameObject bar = Make("LoadingBar");
		ParkingLoading loading = bar.AddComponent<ParkingLoading>();
		// The cooldown Image lives on the loading bar's own object.
		loading.cooldown = bar.AddComponent<Image>();
		loading.waitTime = 4;
	}

	static void ManSelectionScene()
	{
		Sound(Make("HudCamera"));
		ManSelection selection = Make("ManSelection").AddComponent<ManSelection>();
		selection.Back = Button("Back");
		selection.Select = Button("Select");
		selection.Forward = Button("Forward");
		selection.Backward = Button("Backward");
		// Only Person1 starts active; Person2 and Person3 are hidden.
		selection.Persons = Enumerable.Range(1, 3).Select(i => Make("Person" + i, active: i == 1)).ToArray();
	}

	static void LevelSelectionScene()
	{
		Sound(Make("HudCamera"));
		SelectLevel select = Make("SelectLevel").AddComponent<SelectLevel>();
		// Ten sprites, Level1 to Level10, one for each objective below.
		select.LevelImages = Enumerable.Range(1, 10).Select(i => new Sprite { name = "Level" + i }).ToArray();
		select.LevelCurrentImage = Make("LevelImage");
		select.LevelCurrentImage.AddComponent<Animation>();
		select.LevelCurrentImage.AddComponent<SpriteRenderer>();
		select.LevelNumber = Make("LevelNumber").AddComponent<TextMesh>();
		select.Arrowleft = Button("ArrowLeft");
		select.ArrowRight = Button("ArrowRight");
		select.LockImage = Make("Lock");
		select.SelectButton = Button("Select");
		select.BackButton = Button("Back");
		select.Loading = Make("Loading", active: false);
	}

	static void LevelsScene()
	{
		Sound(Make("HudCamera"));
		mainCamera = Make("Main Camera", tag: "MainCamera");
		mainCamera.AddComponent<SmoothFollowOld>();
		// The main camera gets its own AudioScript as well as the HUD camera's, so the scene has
		// two.
		Sound(mainCamera);
		sideCamera = Make("SideCamera", active: false);
		// Levels 6 and 8 are driven from the start, and no script sets their controls.
		manControl = Make("ManControl", active: false);
		carControl = Make("CarControl");
		arrowMan = Make("ArrowMan", tag: "ArrowMan");
		arrowCar = Make("ArrowCar", tag: "ArrowCar");
		// maxJoyDelta above 0.07 lets a drag reach the run band, and a knob resting at 0.15 of the
		// screen's height can be pulled below the 0.11 line that walks back.
		PlayerJoyStickMouse mouseStick = Stick("JoyStickMouse", 0.15f).AddComponent<PlayerJoyStickMouse>();
		mouseStick.MainCamera = mainCamera.transform;
		mouseStick.maxJoyDelta = 0.1f;
		PlayerJoyStick touchStick = Stick("JoyStick", 0.85f).AddComponent<PlayerJoyStick>();
		touchStick.MainCamera = mainCamera.transform;
		touchStick.maxJoyDelta = 0.1f;

		GameObject fading = Make("Fading", tag: "Fading");
		fading.AddComponent<Renderer>();
		// ToiletImage is an inactive child of Fading, so it is hidden even while Fading is active.
		fading.AddComponent<Fading>().ToiletImage = Make("ToiletImage", fading, active: false);
		Make("ScreenShots").AddComponent<ScreenShotsScript>();
		// The police car starts 30 units along x, with speed and acceleration both 8.
		GameObject police = Make("PoliceCar", at: new Vector3(30, 0, 0));
		NavMeshAgent agent = police.AddComponent<NavMeshAgent>();
		agent.speed = 8;
		agent.acceleration = 8;
		police.AddComponent<CollisionSCRIPTwithoutNavmesh>();
		// The pedestrian carries the People tag and a collider, so it can be met with the trigger
		// or collide commands.
		Make("Pedestrian", tag: "People", at: new Vector3(10, 0, 10)).AddComponent<BoxCollider>();

		MainScript main = Make("MainScript").AddComponent<MainScript>();
		main.Buttons = Make("Buttons");
		main.PauseButton = Button("PauseButton", main.Buttons);
		main.TimeText = Make("TimeText").AddComponent<TextMesh>();
		// The objective panel starts shown and the pause screen hidden.
		main.Obj = Panel("Obj", "ObjOk", true);
		main.ObjText = Make("ObjText", main.Obj).AddComponent<TextMesh>();
		main.ObjText2 = Make("ObjText2", main.Obj).AddComponent<TextMesh>();
		main.PauseScreen = Panel("PauseScreen", "PauseOk", false);
		// The success and failure panels start inactive. Their buttons are made as children, so
		// they show and hide with the panels.
		main.ObjSuccess = Make("ObjSuccess", active: false);
		GameCompletionClickListeners success = main.ObjSuccess.AddComponent<GameCompletionClickListeners>();
		success.NextButton = Button("Next", main.ObjSuccess);
		success.Home = Button("Home", main.ObjSuccess);
		main.ObjFail = Make("ObjFail", active: false);
		GameFailerClickListeners fail = main.ObjFail.AddComponent<GameFailerClickListeners>();
		fail.MainMenuButton = Button("MainMenu", main.ObjFail);
		fail.RetryButton = Button("Retry", main.ObjFail);
		main.ManControl = manControl;
		main.CarControl = carControl;

		// The persons of the levels played on foot, one group for all; MainScript shows the chosen one.
		GameObject persons = Make("Persons");
		for (int i = 1; i <= 3; i++)
		{
			// Man1 to Man3 are tagged Person and start inactive. Each has a Pivot child one unit
			// up, which the camera can follow only once its person is active.
			GameObject person = Make("Man" + i, persons, "Person", false);
			person.AddComponent<Animation>();
			person.AddComponent<CharacterController>();
			Make("Pivot", person, "Pivot", at: new Vector3(0, 1, 0));
		}
		GameObject none = Make("NoPersons");
		// Odd levels and level 10 get the shared group; levels 2, 4, 6 and 8 get the empty
		// NoPersons object. For example, n = 4 picks none and n = 9 picks persons.
		main.Persons = Enumerable.Range(1, 10).Select(n => n % 2 == 1 || n == 10 ? persons : none).ToArray();
		// Index 0 holds level 1, so LevelCounter n maps to Objectives[n - 1].
		main.Objectives = Enumerable.Range(1, 10).Select(Objective).ToArray();
	}

	static GameObject Stick(string name, float x)
	{
		// Every stick sits at 0.15 of the screen's height.
		GameObject stick = Make(name, manControl, at: new Vector3(x, 0.15f, 0));
		// The inset centres an 80-pixel square on the stick's point. On a screen 800 pixels wide,
		// x 0.15 gives 120, so a hit covers 80 to 160.
		stick.AddComponent<GUITexture>().pixelInset = new Rect(-40, -40, 80, 80);
		stick.AddComponent<MultiresolutionObject>();
		return stick;
	}

	static GameObject Panel(string name, string okName, bool active)
	{
		GameObject panel = Make(name, active: active);
		OkButton ok = panel.AddComponent<OkButton>();
		// The OK button is a child of the panel, and the panel is also its Objective, the object
		// it controls.
		ok.OKbutton = Button(okName, panel);
		ok.Objective = panel;
		return panel;
	}

	/// <summary>A trigger with a glow as its first child, which the checkpoints hide.</summary>
	static GameObject Point(string name, GameObject level, string tag, bool active, Vector3 at)
	{
		GameObject point = Make(name, level, tag, active, at);
		// The BoxCollider lets the trigger command reach the point.
		point.AddComponent<BoxCollider>();
		// Glow is the first child because it is made straight after the point.
		Make("Glow", point);
		return point;
	}

	/// <summary>Levels 2, 4, 6 and 8 are driven from the start; on 5, 9 and 10 the car waits, silent, with its pivot tagged CarPivot.</summary>
	static void Car(GameObject level, bool drivenFromStart)
	{
		// The car stands at (5, 0, 0) inside its level, tagged car.
		GameObject car = Make("Car", level, "car", at: new Vector3(5, 0, 0));
		car.AddComponent<BoxCollider>();
		car.AddComponent<Rigidbody>();
		car.AddComponent<PeopleCollision>();
		// Only a car driven from the start has its engine sound on.
		car.AddComponent<AudioSource>().enabled = drivenFromStart;
		// The CarPivot tag keeps a waiting car's pivot out of FindWithTag("Pivot") until a script
		// retags it.
		Make("Pivot", car, drivenFromStart ? "Pivot" : "CarPivot", at: new Vector3(0, 1, 0));
	}

	static GameObject CarFinish(string name, GameObject level, bool active, Vector3 at)
	{
		// Car finishes point the car arrow at themselves and are tagged FinishPoint.
		CarFinishPointScript finish = Point(name, level, "FinishPoint", active, at).AddComponent<CarFinishPointScript>();
		finish.Arrow = arrowCar;
		finish.CarControl = carControl;
		finish.ManControl = manControl;
		return finish.gameObject;
	}

	static GameObject FootFinish(string name, GameObject level, bool active, Vector3 at)
	{
		FinishPoints finish = Point(name, level, "FinishPoint", active, at).AddComponent<FinishPoints>();
		finish.Arrow = arrowMan;
		finish.CarControl = carControl;
		finish.ManControl = manControl;
		return finish.gameObject;
	}

	static GameObject Toilet(GameObject level, GameObject office, GameObject arrow, bool active = true)
	{
		// The toilet always stands at (0, 0, 20) and leads on to the given office finish.
		CheckPointSimple toilet = Point("Toilet", level, "Untagged", active, new Vector3(0, 0, 20)).AddComponent<CheckPointSimple>();
		toilet.FinishPoint = office;
		toilet.Arrow = arrow;
		return toilet.gameObject;
	}

	static GameObject Flash(string name, GameObject level, GameObject office, Vector3 at)
	{
		CheckPointScript flash = Point(name, level, "flash", true, at).AddComponent<CheckPointScript>();
		flash.ArrowMan = arrowMan;
		flash.ArrowCar = arrowCar;
		flash.FinishPoint = office;
		flash.ManControl = manControl;
		flash.CarControl = carControl;
		// The count of 2 matches the two flashes that levels 5 and 9 build.
		flash.NoofCheckpoints = 2;
		return flash.gameObject;
	}

	/// <summary>Level n's objective, inactive until MainScript picks it.</summary>
	static GameObject Objective(int n)
	{
		// Each objective starts inactive, and its children are hidden with it.
		GameObject level = Make("Objective" + n, active: false);
		// The toilet is 20 units ahead and the office 20 units to the left.
		Vector3 toilet = new Vector3(0, 0, 20), office = new Vector3(-20, 0, 0);
		switch (n)
		{
			case 1:
			case 3:
				// Levels 1 and 3 walk straight to the toilet.
				FootFinish("Toilet", level, true, toilet);
				break;
			case 2:
			case 4:
				Car(level, true);
				CarFinish("Toilet", level, true, toilet);
				break;
			case 5:
			case 9:
				// The car, then the toilet, then back to the office.
				Car(level, false);
				// The office finish starts inactive. Both flashes point to it.
				GameObject officeFinish = CarFinish("Office", level, false, office);
				// CarFlash stands beside the car at (5, 0, 0), and ToiletFlash stands on the
				// toilet.
				level.AddComponent<CheckPointArray>().CheckPointsArray = new[] { Flash("CarFlash", level, officeFinish, new Vector3(5, 0, -2)), Flash("ToiletFlash", level, officeFinish, toilet) };
				break;
			case 6:
			case 8:
				Car(level, true);
				// On levels 6 and 8 the toilet is active from the start and leads, through the car
				// arrow, to an office finish that starts inactive.
				Toilet(level, CarFinish("Office", level, false, office), arrowCar);
				break;
			case 7:
				// Level 7 is walked from the toilet to the office with the person's arrow.
				Toilet(level, FootFinish("Office", level, false, office), arrowMan);
				break;
			case 10:
				// Walked to the toilet, then driven to the finish.
				Car(level, false);
				// The toilet starts inactive. Level10Script reaches it as NextCheckPoint after the
				// walk.
				GameObject walkedTo = Toilet(level, CarFinish("Finish", level, false, office), arrowMan, false);
				GameObject walker = Make("Walker", level);
				walker.AddComponent<Animation>();
				Level10Script walk = walker.AddComponent<Level10Script>();
				// Three waypoints are made as children of the level, so they hide with it.
				walk.WayPoints = new[] { new Vector3(0, 0, -5), new Vector3(0, 0, 5), new Vector3(5, 0, 5) }.Select(p => Make("WayPoint", level, at: p).transform).ToArray();
				walk.MainCamera = mainCamera;
				walk.SideCamera = sideCamera;
				walk.CarControls = carControl;
				walk.ManControls = manControl;
				walk.NextCheckPoint = walkedTo;
				walk.Arrow = Make("Arrow", level, active: false);
				walk.speed = 2;
				break;
		}
		return level;
	}
}
