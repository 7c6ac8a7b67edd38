// Each test plays the game's own scripts in the stand-in engine, with the start's scenes.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		Engine.scenes = Scenes.names;
		Engine.buildScene = Scenes.Build;
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.Android;
		Input.axes.Clear();
		Input.mouseHeld = false;
		Input.touches = new Touch[0];
		TimeController.isGamePaused = TimeController.isTimeOver = false;
		Load(0);
	}

	protected static void Load(int level)
	{
		Application.LoadLevel(level);
		Engine.Frame(0.05f);
	}

	protected static GameDialogs Dialogs { get { return Camera.main.GetComponent<GameDialogs>(); } }

	/// <summary>Loads a level, waits out the intro and presses Play.</summary>
	protected static GameDialogs Play(int level)
	{
		Load(level);
		Program.Run(4);
		Dialogs.Btn_Play();
		return Dialogs;
	}

	protected static void Stick(float y, GameObject joystick = null)
	{
		(joystick ?? Dialogs.joystick1).GetComponent<EasyJoystick>().On_Manual(new Vector2(0, y));
	}
}
