// The start: does Unity's part and no more. It registers the scenes, runs frames and plays the game
// as a person would, from the main menu through the zebra-and-lion level to the next level's clock,
// printing what the game's own scripts do.
using System;
using UnityEngine;

public static class Program
{
	static void Step(string text)
	{
		Console.WriteLine();
		Console.WriteLine("== " + text);
	}

	static void Say(string text)
	{
		Console.WriteLine("-> " + text);
	}

	/// <summary>
	/// Runs whole 0.05-second frames for the given span: Run(0.1f) gives two frames and Run(2)
	/// forty, and the 0.001 of slack keeps float rounding in t from adding one more frame.
	/// </summary>
	public static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 0.001f; t += 0.05f)
			Engine.Frame(0.05f);
	}

	public static void Tap(GameObject button)
	{
		// The stub camera maps a screen point to its own position plus that point, so with the
		// camera at the origin, as in the menus, a button's world position is also its screen
		// position and the ray meets its box.
		Input.mousePosition = button.transform.position;
		// Two frames are needed: the first sees the button go down and the second its release,
		// because the engine copies mouseHeld into mouseWasHeld only at the end of each frame.
		Input.mouseHeld = true;
		Engine.Frame(0.05f);
		Input.mouseHeld = false;
		Engine.Frame(0.05f);
	}

	/// <summary>Physics is not rebuilt: the player's controller is told what it bumped into.</summary>
	public static void Hit(GameObject collider)
	{
		// The target needs a BoxCollider, as the Button objects of Scenes have one; if no script
		// on the player takes the message, an error is logged and no exception is thrown.
		GameObject.Find("player").SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = collider.GetComponent<BoxCollider>() });
	}

	static string Playing(GameObject animal, params string[] clips)
	{
		// The stub Animation keeps only the last clip played, so at most one of the names matches,
		// and when none does the result is "nothing".
		return Array.Find(clips, animal.animation.IsPlaying) ?? "nothing";
	}

	public static void Main()
	{
		// Both must be set before the first LoadLevel, which refuses an index outside
		// Engine.scenes and builds each scene through buildScene.
		Engine.scenes = Scenes.names;
		Engine.buildScene = Scenes.Build;
		// On a Windows player the keyboard's axes drive the on-screen joystick (ManualControl).
		Application.platform = RuntimePlatform.WindowsPlayer;
		// Loading only queues the scene, which is built at the end of the next frame; the scripts'
		// Start runs one frame after that.
		Application.LoadLevel(0);
		Engine.Frame(0.05f);
		Step("Main menu: the player presses Play");
		// The message goes straight to the menu's script instead of being tapped.
		GameObject.Find("MainButtons").SendMessage("Btn_Play");
		Run(0.1f);
		Say("scene now: " + Engine.scenes[Application.loadedLevel] + ", LevelOpen " + PlayerPrefs.GetInt("LevelOpen"));

		Step("Level selection: the player taps the first level");
		Tap(GameObject.Find("Level1"));
		// These references belong to this level's camera, and a later load removes it, so they
		// must be fetched again after each load.
		GameDialogs dialogs = Camera.main.GetComponent<GameDialogs>();
		CameraFollow follow = Camera.main.GetComponent<CameraFollow>();
		Say("scene now: " + Engine.scenes[Application.loadedLevel]);

		Step("Level intro");
		Run(0.1f);
		Say("zebra plays " + Playing(dialogs.zebra, "idleLookAround") + "; HUD time shown: " + dialogs.time.activeSelf + ", joystick shown: " + dialogs.joystick1.activeSelf);
		Run(2);
		Say("camera looks at " + follow.target.name + ", camera at " + Camera.main.transform.position);
		Run(1.5f);
		Say("camera looks at " + follow.target.name + ", camera at " + Camera.main.transform.position);

		Step("Mission briefing");
		TextMesh briefing = dialogs.mission.GetComponent<TextMesh>();
		Run(1);
		Say("panel shows \"" + briefing.text + "\"");
		Run(2);
		Say("panel shows \"" + briefing.text + "\"");

		Step("The player presses Play");
		Camera.main.gameObject.SendMessage("Btn_Play");
		Run(1);
		Say("briefing shown: " + dialogs.mission.activeSelf + ", joystick shown: " + dialogs.joystick1.activeSelf + ", pause button shown: " + (GameObject.Find("excavatorcontrollers/pause") != null) + ", cash " + dialogs.tmcash.text);
		// The time limit is looked up by build index, and TimeController's static isTimeOver is
		// reset in its Start.
		Say("clock: level " + Application.loadedLevel + " has " + dialogs.timeToCompleteLevels[Application.loadedLevel] + " seconds to complete (0: no time limit); time's up: " + TimeController.isTimeOver);

		Step("The player pushes the joystick a little, then fully, then lets go");
		// Axes are read from this dictionary, and an axis that was never set reads as 0.
		Input.axes["Vertical"] = 0.3f;
		Run(0.1f);
		Say("zebra plays " + Playing(dialogs.zebra, "walk", "galop", "idleLookAround"));
		Input.axes["Vertical"] = 1;
		Run(0.1f);
		Say("zebra plays " + Playing(dialogs.zebra, "walk", "galop", "idleLookAround"));
		Input.axes["Vertical"] = 0;
		Run(0.1f);
		Say("zebra plays " + Playing(dialogs.zebra, "walk", "galop", "idleLookAround"));

		Step("The zebra reaches destination1");
		GameObject door1 = GameObject.Find("door1");
		Hit(GameObject.Find("destination1"));
		Run(0.5f);
		Say("door1 at " + door1.transform.position + ", lion shown: " + dialogs.lion.activeSelf);
		Run(1);
		Say("door1 at " + door1.transform.position + ", lion shown: " + dialogs.lion.activeSelf + ", zebra shown: " + dialogs.zebra.activeSelf + ", camera looks at " + follow.target.name + ", camera at " + Camera.main.transform.position);
		Input.axes["Vertical"] = 0.8f;
		Run(0.1f);
		Input.axes["Vertical"] = 0;
		Run(0.1f);
		Say("after a run the lion plays " + Playing(dialogs.lion, "walk", "run", "idle"));

		Step("The lion reaches destination2");
		Hit(GameObject.Find("destination2"));
		Run(0.2f);
		Say("door3 at " + GameObject.Find("door3").transform.position + ", success dialog shown: " + dialogs.success.activeSelf);
		Run(0.5f);
		Say("success dialog shown: " + dialogs.success.activeSelf + ", LevelOpen " + PlayerPrefs.GetInt("LevelOpen") + ", time scale " + Time.timeScale);

		Step("The player presses Next: the fan level, whose clock counts");
		Camera.main.gameObject.SendMessage("Btn_Next");
		// Four seconds leave room for the load; the old camera and its scripts are removed with
		// the old scene, so GameDialogs is fetched again below.
		Run(4);
		dialogs = Camera.main.GetComponent<GameDialogs>();
		Camera.main.gameObject.SendMessage("Btn_Play");
		Run(3);
		Say("scene now: " + Engine.scenes[Application.loadedLevel] + ", clock shows " + dialogs.time.GetComponent<TextMesh>().text + " of " + dialogs.timeToCompleteLevels[Application.loadedLevel]);
		// TimeController counts down only while its static isGamePaused is false, so the clock
		// printed after these five seconds shows whether the pause reached it.
		dialogs.Dia_Paused(true);
		Run(5);
		Say("paused for 5 seconds, clock shows " + dialogs.time.GetComponent<TextMesh>().text);
		dialogs.Btn_Resume();
		// On the frame its count reaches zero, TimeController sets isTimeOver and asks GameDialogs
		// for the time's-up dialog.
		Run(7.5f);
		Say("time's up: " + TimeController.isTimeOver + ", time's-up dialog shown: " + dialogs.timesup.activeSelf);
	}
}
