/*
 * Plays the level scenes through the intro, briefing, clock, joysticks, gates, camera targets and
 * end dialogs, and checks their state after set spans of game time. Each test starts from the base
 * class's fresh state, then loads or plays a level and drives it with Program.Run, Program.Hit,
 * Stick or direct dialog calls. Play waits out four seconds of intro before it presses Play, so
 * the timings inside a test count from that press.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Each property looks its object up again on every call, so it always reads from the scene
	/// that Load or Play has just set up.
	/// </summary>
	static CameraFollow Follow { get { return Camera.main.GetComponent<CameraFollow>(); } }
	static Missions Briefing { get { return GameObject.FindWithTag("controllsCamera").GetComponent<Missions>(); } }
	static CollisionDetection Player { get { return GameObject.Find("player").GetComponent<CollisionDetection>(); } }

	[Fact]
	public void IntroHidesTheHudThenShowsTheZebraAndTheBriefing()
	{
		Load(2);
		// At 0.1 s the HUD pieces are hidden and the zebra idles. After 2.1 s the camera is on
		// door1 and the briefing is off. After 3.6 s the camera has moved to the zebra and the
		// briefing is running.
		Program.Run(0.1f);
		GameDialogs d = Dialogs;
		Assert.False(d.time.activeSelf || d.btn_Paused.activeSelf || d.joystick1.activeSelf);
		Assert.True(d.zebra.animation.IsPlaying("idleLookAround"));
		Program.Run(2);
		Assert.Equal("door1", Follow.target.name);
		Assert.False(Briefing.enabled);
		Program.Run(1.5f);
		Assert.Equal("zebra", Follow.target.name);
		Assert.True(d.mission.activeSelf && Briefing.enabled);
	}

	[Fact]
	public void BriefingIsTypedALetterAtATime()
	{
		Load(2);
		// The briefing has begun by 3.6 s. Half a second later only 5 to 15 letters show and
		// isMissionTyping is still false. It turns true once the whole sentence is out, three
		// seconds on.
		Program.Run(3.6f);
		TextMesh text = Dialogs.mission.GetComponent<TextMesh>();
		Program.Run(0.5f);
		Assert.InRange(text.text.Length, 5, 15);
		Assert.False(Briefing.isMissionTyping);
		Program.Run(3);
		Assert.Equal("Lead the zebra to its cage, then the lion to its own.", text.text);
		Assert.True(Briefing.isMissionTyping);
	}

	[Fact]
	public void PlayStartsTheClockAndShowsPauseJoystickAndCash()
	{
		// Cash stored before the level starts is shown as HUD text once Play is pressed.
		PlayerPrefs.SetInt("Cash", 250);
		GameDialogs d = Play(2);
		Assert.Equal("250", d.tmcash.text);
		Assert.False(d.mission.activeSelf || Briefing.enabled || d.joystick2.activeSelf);
		Assert.True(d.time.activeSelf && d.btn_Paused.activeSelf && d.joystick1.activeSelf);
		Assert.True(Camera.main.GetComponent<TimeController>().enabled);
	}

	[Fact]
	public void ClockCountsDownToTimesUp()
	{
		GameDialogs d = Play(3);
		// Level 3's clock reads 9 one second after Play, so it runs out after 10 seconds in all.
		Program.Run(1);
		Assert.Equal("9", d.time.GetComponent<TextMesh>().text);
		Program.Run(9);
		Assert.True(TimeController.isTimeOver && d.timesup.activeSelf);
	}

	[Fact]
	public void ClockStopsWhilePausedAndTimesUpOnce()
	{
		GameDialogs d = Play(3);
		Program.Run(2);
		// Pausing after 2 s holds the clock at 8 through 20 s of pause, and 8.1 s after resuming
		// it has run out.
		d.Dia_Paused(true);
		Program.Run(20);
		Assert.Equal("8", d.time.GetComponent<TextMesh>().text);
		d.Btn_Resume();
		Program.Run(8.1f);
		Assert.True(d.timesup.activeSelf);
		// Hiding times-up, restoring the pause button and running on checks that the dialog is not
		// raised a second time.
		d.timesup.SetActive(false);
		d.btn_Paused.SetActive(true);
		Program.Run(1);
		Assert.False(d.timesup.activeSelf);

		// Level 2 has not timed out after 30 s of play.
		Play(2);
		Program.Run(30);
		Assert.False(TimeController.isTimeOver);
	}

	[Fact]
	public void JoystickWalksGallopsAndIdlesTheZebraBySizeOfY()
	{
		GameDialogs d = Play(2);
		// 0.49 walks and 0.5 gallops, so 0.5 is the bound. -0.7 also gallops, so the size of y is
		// what counts, and 0 idles.
		Stick(0.49f);
		Assert.True(d.zebra.animation.IsPlaying("walk"));
		Stick(0.5f);
		Assert.True(d.zebra.animation.IsPlaying("galop"));
		Stick(0.2f);
		Stick(-0.7f);
		Assert.True(d.zebra.animation.IsPlaying("galop"));
		Stick(0);
		Assert.True(d.zebra.animation.IsPlaying("idleLookAround"));
	}

	[Fact]
	public void OtherJoysticksAndScenesChangeNoClip()
	{
		GameDialogs d = Play(2);
		// Once the stick is renamed Camera_Joystick, the zebra ignores it. On level 3, a full push
		// does not make the zebra gallop.
		d.joystick1.GetComponent<EasyJoystick>().joystickName = "Camera_Joystick";
		Stick(1);
		Assert.True(d.zebra.animation.IsPlaying("idleLookAround"));

		d = Play(3);
		Stick(1);
		Assert.False(d.zebra.animation.IsPlaying("galop"));
	}

	[Fact]
	public void KeyboardDrivesTheJoystickOnlyOnAWindowsPlayer()
	{
		GameDialogs d = Play(2);
		// Vertical at 0.3 leaves the zebra idle on Android. On a Windows player the same axis
		// makes it walk, and the on-screen stick is hidden.
		Input.axes["Vertical"] = 0.3f;
		Program.Run(0.1f);
		Assert.True(d.zebra.animation.IsPlaying("idleLookAround"));
		Application.platform = RuntimePlatform.WindowsPlayer;
		Program.Run(0.1f);
		Assert.True(d.zebra.animation.IsPlaying("walk"));
		Assert.False(d.joystick1.GetComponent<EasyJoystick>().visible);
	}

	[Fact]
	public void GateOpensAndTheLionTakesOver()
	{
		GameDialogs d = Play(2);
		GameObject door1 = GameObject.Find("door1");
		// Reaching dest1 raises door1, to between 1 and 4 after 0.5 s and to 5 after 1.5 s. By
		// then the lion, its joystick and dest2 have taken over from the zebra, and the player has
		// moved to x 40.
		Program.Hit(Player.dest1);
		Program.Run(0.5f);
		Assert.InRange(door1.transform.position.y, 1, 4);
		Assert.True(d.zebra.activeSelf && !d.lion.activeSelf);
		Program.Run(1);
		Assert.Equal(5, door1.transform.position.y);
		Assert.True(d.lion.activeSelf && d.joystick2.activeSelf && Player.dest2.activeSelf);
		Assert.False(d.zebra.activeSelf || d.joystick1.activeSelf || Player.dest1.activeSelf);
		Assert.Equal(40, Player.transform.position.x);
		Assert.Equal("lion", Follow.target.name);
		Assert.True(Camera.main.GetComponent<JoystickEvent>().enabled);

		// A cage1-tagged object hit by the player also starts door1's movemwnt.
		GameObject cage = Scenes.Button("cage", 0, 0, 1, 1);
		cage.tag = "cage1";
		Play(2);
		Program.Hit(cage);
		Assert.True(GameObject.Find("door1").GetComponent<movemwnt>().enabled);
	}

	[Fact]
	public void CameraFollowsEachTarget()
	{
		Load(2);
		Follow.target4 = Scenes.Make("bar view").transform;
		Follow.target5 = Scenes.Make("third animal").transform;
		// Target5 at (7, 0, 9) puts the camera at (7, 5, -1) after one frame, an offset of (0, 5,
		// -10) in this case.
		Follow.target5.position = new Vector3(7, 0, 9);
		Camera.main.gameObject.SendMessageUpwards("SetTar5");
		Engine.Frame(0.05f);
		Assert.Equal(new Vector3(7, 5, -1), Camera.main.transform.position);
		string[] messages = { "SetTar", "SetTar2", "SetTar3" };
		string[] targets = { "door1", "lion", "zebra" };
		for (int i = 0; i < 3; i++)
		{
			Camera.main.gameObject.SendMessageUpwards(messages[i]);
			Assert.Equal(targets[i], Follow.target.name);
		}
		// Tapping bar points the camera at target4 and hides the bar, and heli_gate brings the
		// camera back to the lion.
		GameObject bar = Scenes.Button("bar", 0, 0, 1, 1);
		Program.Hit(bar);
		Assert.Equal("bar view", Follow.target.name);
		Assert.False(bar.activeSelf);
		Program.Hit(Scenes.Button("heli_gate", 0, 0, 1, 1));
		Assert.Equal("lion", Follow.target.name);
	}

	[Fact]
	public void LastAnimalHomeShowsSuccessAndRaisesLevelOpen()
	{
		GameDialogs d = Play(2);
		// Reaching dest2 on level 2 opens door3. Success shows between 0.4 and 0.6 s later, pauses
		// the game with timeScale 0 and stores LevelOpen 2.
		Program.Hit(Player.dest2);
		Assert.True(GameObject.Find("door3").GetComponent<movemwnt>().enabled);
		Program.Run(0.4f);
		Assert.False(d.success.activeSelf);
		Program.Run(0.2f);
		Assert.True(d.success.activeSelf && d.allBG.activeSelf && TimeController.isGamePaused);
		Assert.False(d.btn_Paused.activeSelf || d.time.activeSelf || d.joystick2.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal(0, Time.timeScale);

		d = Play(3);
		d.Dia_Success();
		Assert.False(d.fan1.GetComponent<MoveRotor>().enabled || d.fan2.GetComponent<MoveRotor>().enabled);
	}

	[Fact]
	public void ThreeAnimalLevelsHandOverToTheThirdAnimal()
	{
		GameDialogs d = Play(4);
		JoystickEvent animals = Camera.main.GetComponent<JoystickEvent>();
		// Level 4 hands over from bear1 to bear2 to the cheetah, each 1.1 s after its destination
		// is hit. The cheetah's arrival raises LevelOpen to 4.
		Clips(animals.bear1, d.joystick1, "walk", "run", "idle2Legs");
		Program.Hit(Player.dest1);
		Program.Run(1.1f);
		Assert.True(animals.bear2.activeSelf && !animals.bear1.activeSelf);
		Program.Hit(Player.dest2);
		Program.Run(1.1f);
		Assert.True(d.joystick3.activeSelf && animals.cheetah.activeSelf && Player.dest3.activeSelf);
		Assert.False(d.joystick2.activeSelf);
		Assert.Equal("cheetah", Follow.target.name);
		// The cheetah is given only walk and run, so its release clip is not checked.
		Clips(animals.cheetah, d.joystick3, "Walk", "Run");
		Program.Hit(Player.dest3);
		Program.Run(0.6f);
		Assert.True(d.success.activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("LevelOpen"));

		d = Play(6);
		Clips(Camera.main.GetComponent<JoystickEvent>().lion, d.joystick1, "walk", "run", "idle");
	}

	/// <summary>Walks, runs and lets go of the stick, checking the animal's clip after each.</summary>
	static void Clips(GameObject animal, GameObject joystick, params string[] clips)
	{
		// Stick values 0.3, 0.6 and 0 go with the first, second and third clip, and values past
		// the number of clips given are skipped.
		float[] y = { 0.3f, 0.6f, 0 };
		for (int i = 0; i < clips.Length; i++)
		{
			Stick(y[i], joystick);
			Assert.True(animal.animation.IsPlaying(clips[i]));
		}
	}

	[Fact]
	public void SuccessNeverLowersLevelOpenAndOnlyTheFirstDialogActs()
	{
		// A stored LevelOpen of 5 survives a level 2 win. Once success is shown, the failed and
		// paused dialogs stay hidden.
		PlayerPrefs.SetInt("LevelOpen", 5);
		GameDialogs d = Play(2);
		d.Dia_Success();
		Assert.Equal(5, PlayerPrefs.GetInt("LevelOpen"));
		d.Dia_Failed();
		d.Dia_Paused(true);
		Assert.False(d.failed.activeSelf || d.paused.activeSelf);
	}

	[Fact]
	public void FailedGameOverAndTimesUpShowTheirDialog()
	{
		foreach (string dialog in new[] { "Dia_Failed", "Dia_GameOver", "Dia_TimesUp" })
		{
			GameDialogs d = Play(2);
			// Each dialog is raised by message name. It must show with the shared background,
			// pause the game and hide the gear pad, the stick and the pause button.
			Camera.main.gameObject.SendMessage(dialog);
			GameObject shown = dialog == "Dia_Failed" ? d.failed : dialog == "Dia_GameOver" ? d.gameover : d.timesup;
			Assert.True(shown.activeSelf && d.allBG.activeSelf && TimeController.isGamePaused);
			Assert.False(d.gearpad.activeSelf || d.joystick1.activeSelf || d.btn_Paused.activeSelf);
		}
	}

	[Fact]
	public void EscapePausesOnAndroidAndResumeGoesOn()
	{
		GameDialogs d = Play(2);
		// Escape is ignored on a Windows player. On Android it pauses, shows the banner and hides
		// the stick and the pause button, and Resume undoes all of this.
		Application.platform = RuntimePlatform.WindowsPlayer;
		Input.keyReleased = KeyCode.Escape;
		Engine.Frame(0.05f);
		Assert.False(d.paused.activeSelf);
		Application.platform = RuntimePlatform.Android;
		Input.keyReleased = KeyCode.Escape;
		Engine.Frame(0.05f);
		Assert.True(d.paused.activeSelf && MoPubAds.bannerShown && TimeController.isGamePaused);
		Assert.False(d.joystick1.activeSelf || d.btn_Paused.activeSelf);
		d.Btn_Resume();
		Assert.False(d.paused.activeSelf || MoPubAds.bannerShown || TimeController.isGamePaused);
		Assert.True(d.joystick1.activeSelf && d.btn_Paused.activeSelf && d.time.activeSelf);
	}

	[Fact]
	public void ResumeGivesEachAnimalItsJoystick()
	{
		GameDialogs d = Play(2);
		GameObject[] sticks = { d.joystick1, d.joystick2, d.joystick3 };
		// With the lion active alongside the zebra, Resume shows only joystick2. With neither of
		// them active it shows only joystick3. On level 3 without the zebra it shows joystick1 and
		// joystick2.
		d.lion.SetActive(true);
		d.Dia_Paused(true);
		d.Btn_Resume();
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(sticks, s => s.activeSelf));
		d.lion.SetActive(false);
		d.zebra.SetActive(false);
		d.Dia_Paused(true);
		d.Btn_Resume();
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(sticks, s => s.activeSelf));

		d = Play(3);
		d.zebra.SetActive(false);
		d.Dia_Paused(true);
		d.Btn_Resume();
		Assert.True(d.joystick1.activeSelf && d.joystick2.activeSelf && !d.joystick3.activeSelf);
	}
}
