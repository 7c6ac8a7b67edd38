// The scenes, built in code as Unity would load them from the scene files: only the objects that the
// scripts of the main menu, the level selection and the levels use, wired as a scene wires them.
// Screen objects stand at their pixel position in front of the camera.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Build order: index 0 is the main menu, 1 the level selection and 2 to 7 the levels. Build
	/// picks its branch by this index, and the level buttons take names 2 to 7.
	/// </summary>
	public static readonly string[] names = { "StartMenu", "LevelSelection", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6" };

	/// <summary>
	/// Parenting and activity are set before any component is added, so scripts added to an
	/// inactive object get no Awake or OnEnable until it is activated.
	/// </summary>
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>An object with a box collider of the given size at a screen position.</summary>
	public static GameObject Button(string name, float x, float y, float width, float height)
	{
		GameObject go = Make(name);
		// A z of 10 puts the button in front of the camera's plane, which the stub raycast needs
		// because the box's far face must not lie behind the ray's origin.
		go.transform.position = new Vector3(x, y, 10);
		// The box is centred on the position, so an 80 by 80 button at (150, 240) covers x 110 to
		// 190 and y 200 to 280.
		go.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return go;
	}

	static TextMesh Text(GameObject go, string text)
	{
		TextMesh mesh = go.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	public static void Build(int level)
	{
		GameObject camera = Make("Main Camera");
		// Camera.main finds only an active object with this tag and an enabled Camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		if (level == 0)
			Make("MainButtons").AddComponent<MainButtons>();
		else if (level == 1)
			BuildSelection();
		else
			BuildLevel(camera, level);
	}

	static void BuildSelection()
	{
		GameObject menu = Make("LevelSelection");
		menu.AddComponent<AudioSource>();
		LevelSelection selection = menu.AddComponent<LevelSelection>();
		selection.bsound = new AudioClip { name = "button" };
		selection.backBtn = Button("back", 50, 50, 80, 40);
		selection.left = Button("left", 30, 240, 40, 80);
		selection.rite = Button("rite", 770, 240, 40, 80);
		selection.loading = Make("loading", null, false);
		selection.lev = Make("lev");
		selection.secpart1 = Make("secpart1", null, false);
		selection.secpart1.AddComponent<Animation>();
		// Six buttons stand at x 150, 250 and so on up to 650. Their colliders start off, and the
		// stub raycast skips disabled colliders, so a tap reaches a button only after a script
		// enables its collider.
		selection.levels = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			selection.levels[i] = Button(names[i + 2], 150 + 100 * i, 240, 80, 80);
			selection.levels[i].GetComponent<BoxCollider>().enabled = false;
			selection.levels[i].AddComponent<SpriteRenderer>();
		}
	}

	static GameObject Animal(string name, bool active)
	{
		GameObject animal = Make(name, null, active);
		animal.AddComponent<Animation>();
		return animal;
	}

	static GameObject Joystick(string name, bool active)
	{
		GameObject stick = Make(name, null, active);
		EasyJoystick joystick = stick.AddComponent<EasyJoystick>();
		joystick.joystickName = "Move_Turn_Joystick";
		stick.AddComponent<ManualControl>().Joystick = joystick;
		return stick;
	}

	/// <summary>Scene 2 has the zebra and the lion, scenes 4 and 6 three animals, scenes 3, 5 and 7 also two fans.</summary>
	static void BuildLevel(GameObject camera, int level)
	{
		GameDialogs dialogs = camera.AddComponent<GameDialogs>();
		JoystickEvent joystickEvent = camera.AddComponent<JoystickEvent>();
		// While it is disabled, its Start, which reads the level's time limit, does not run until
		// something enables it.
		camera.AddComponent<TimeController>().enabled = false;
		CameraFollow follow = camera.AddComponent<CameraFollow>();
		// CameraFollow puts the camera at its target plus this offset: a target at (40, 0, 60)
		// gives a camera at (40, 5, 50).
		follow.offset = new Vector3(0, 5, -10);
		spritRender intro = camera.AddComponent<spritRender>();

		// The button is made at the root and then moved under excavatorcontrollers, so the path
		// "excavatorcontrollers/pause" finds it, both here and in Program.
		Button("pause", 760, 440, 60, 60).transform.parent = Make("excavatorcontrollers").transform;
		dialogs.comp = new AudioClip { name = "comp" };
		dialogs.fail = new AudioClip { name = "fail" };
		dialogs.success = Make("success", null, false);
		dialogs.failed = Make("failed", null, false);
		dialogs.timesup = Make("timesup", null, false);
		dialogs.gameover = Make("gameover", null, false);
		dialogs.paused = Make("paused", null, false);
		dialogs.allBG = Make("allBG", null, false);
		dialogs.loading = Make("loading", null, false);
		dialogs.gearpad = Make("gearpad");
		dialogs.breakpad = Make("breakpad");
		dialogs.racepad = Make("racepad");
		dialogs.tmcash = Text(Make("cash"), "");
		// One TextMesh serves both scripts, and TimeController writes the whole seconds left into
		// it, rounded up.
		dialogs.time = intro.time = Text(Make("time"), "").gameObject;
		dialogs.mission = intro.missions = Make("mission", null, false);
		intro.pause = GameObject.Find("excavatorcontrollers/pause");

		GameObject controls = Make("controllsCamera");
		controls.tag = "controllsCamera";
		Missions missions = controls.AddComponent<Missions>();
		// Its Start takes the text already in missionText as the message and clears it, so the
		// text must be set first, as the next line does. Once enabled, it adds one letter per
		// 0.05-second frame.
		missions.enabled = false;
		missions.missionText = Text(dialogs.mission, "Lead the zebra to its cage, then the lion to its own.");

		dialogs.joystick1 = intro.joystick1 = Joystick("joystick1", true);
		dialogs.joystick2 = intro.joystick2 = Joystick("joystick2", false);
		dialogs.joystick3 = Joystick("joystick3", false);
		// Build index 4 gets two bears and a cheetah, index 6 two lions and a hippo, and every
		// other level the zebra and the lion.
		string[] names = level == 4 ? new[] { "bear1", "bear2", "cheetah" } : level == 6 ? new[] { "lion", "lion2", "hippo" } : new[] { "zebra", "lion" };
		GameObject[] animals = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// Only the first animal starts active.
			animals[i] = Animal(names[i], i == 0);
			// Each animal is set in JoystickEvent's field of its own name, as the scene sets it.
			typeof(JoystickEvent).GetField(names[i]).SetValue(joystickEvent, animals[i]);
		}
		// Whatever their names, the first animal fills the zebra slots and the second the lion
		// slots; on build index 4 these are bear1 and bear2.
		dialogs.zebra = intro.zebra = animals[0];
		dialogs.lion = animals[1];
		// The second animal starts at the same position as place1.
		dialogs.lion.transform.position = new Vector3(40, 0, 60);

		GameObject player = Make("player");
		player.AddComponent<Animation>();
		CollisionDetection collisions = player.AddComponent<CollisionDetection>();
		collisions.joystick1 = dialogs.joystick1;
		collisions.joystick2 = dialogs.joystick2;
		collisions.joystick3 = dialogs.joystick3;
		collisions.zebra = dialogs.zebra;
		collisions.lion = dialogs.lion;
		collisions.place1 = Make("place1");
		collisions.place1.transform.position = new Vector3(40, 0, 60);
		// destination2 and destination3 start inactive, and GameObject.Find returns only active
		// objects, so Program can find destination2 only after it has been activated.
		collisions.dest1 = Button("destination1", 0, 0, 4, 4);
		collisions.place2 = Make("place2", null, false);
		collisions.dest2 = Button("destination2", 80, 0, 4, 4);
		collisions.dest2.SetActive(false);
		// Only the three-animal levels get a third camera target and a third destination.
		if (animals.Length == 3)
		{
			collisions.cheetah = animals[2];
			collisions.dest3 = Button("destination3", 160, 0, 4, 4);
			collisions.dest3.SetActive(false);
			follow.target5 = animals[2].transform;
		}
		// Odd build indexes, 3, 5 and 7, get the two fans; index 1 never reaches this method.
		if (level % 2 == 1)
		{
			dialogs.fan1 = Make("fan1");
			dialogs.fan1.AddComponent<MoveRotor>();
			dialogs.fan2 = Make("fan2");
			dialogs.fan2.AddComponent<MoveRotor>();
		}

		GameObject door1 = Make("door1");
		door1.transform.position = new Vector3(0, 0, 30);
		// The door stays still until its movemwnt is enabled. movemwnt then lifts it 5 units at 5
		// per second, so door1 goes from (0, 0, 30) to (0, 5, 30) over 20 frames of 0.05 seconds.
		door1.AddComponent<movemwnt>().enabled = false;
		Make("door3").AddComponent<movemwnt>().enabled = false;
		// SetTar aims the camera at door1, SetTar2 at the lion, SetTar3 at the zebra and SetTar5
		// at the third animal. target4 is not set here, so SetTar4 leaves the target null and the
		// camera stays where it is.
		follow.target1 = door1.transform;
		follow.target2 = dialogs.lion.transform;
		follow.target3 = dialogs.zebra.transform;
	}
}
