/*
 * Drives the main menu, the level selection and the dialog buttons, checking which scene each tap
 * or key loads and how LevelOpen decides which level buttons act.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void PlayOnTheMainMenuOpensTheLevelSelection()
	{
		GameObject.Find("MainButtons").SendMessage("Btn_Play");
		Engine.Frame(0.05f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TapOnAnUnlockedLevelLoadsItsScene()
	{
		Load(1);
		Program.Tap(GameObject.Find("Level1"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void UnlockedLevelsFollowLevelOpen()
	{
		Load(1);
		Engine.Frame(0.05f);
		// Opening the level selection with nothing stored sets LevelOpen to 1. Level1's sprite is
		// off and Level2's is on, and tapping Level2 leaves scene 1 loaded.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelOpen"));
		Assert.False(GameObject.Find("Level1").GetComponent<SpriteRenderer>().enabled);
		Assert.True(GameObject.Find("Level2").GetComponent<SpriteRenderer>().enabled);
		Program.Tap(GameObject.Find("Level2"));
		Assert.Equal(1, Application.loadedLevel);

		PlayerPrefs.SetInt("LevelOpen", 7);
		Load(1);
		// Level N loads scene N+1, here scene 7, and LevelOpen becomes 6 even though 7 was stored.
		Program.Tap(GameObject.Find("Level6"));
		Assert.Equal(6, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void PagesBackAndEscape()
	{
		Load(1);
		// rite plays secpart1's animation and removes lev, and left reverses both.
		Program.Tap(GameObject.Find("rite"));
		Assert.True(GameObject.Find("secpart1").animation.IsPlaying(null));
		Assert.Null(GameObject.Find("lev"));
		Program.Tap(GameObject.Find("left"));
		Assert.Null(GameObject.Find("secpart1"));
		Assert.NotNull(GameObject.Find("lev"));
		Program.Tap(GameObject.Find("back"));
		Assert.Equal(0, Application.loadedLevel);

		Load(1);
		Input.keyReleased = KeyCode.Escape;
		Engine.Frame(0.05f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void DialogButtonsLoadTheirScenes()
	{
		Load(3);
		Dialogs.Btn_Next();
		Engine.Frame(0.05f);
		Assert.Equal(4, Application.loadedLevel);
		// Restart shows the loading object until the next frame reloads scene 4.
		Dialogs.Btn_Restart();
		Assert.True(Dialogs.loading.activeSelf);
		Engine.Frame(0.05f);
		Assert.Equal(4, Application.loadedLevel);
		Assert.False(Dialogs.loading.activeSelf);
		Dialogs.Btn_Main();
		Engine.Frame(0.05f);
		Assert.Equal(0, Application.loadedLevel);

		Load(2);
		GameObject exit = Scenes.Button("exit", 400, 100, 80, 40);
		exit.AddComponent<EasyButton>();
		exit.AddComponent<ExitButton>();
		Program.Tap(exit);
		Assert.Equal(0, Application.loadedLevel);
	}
}
