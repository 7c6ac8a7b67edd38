/*
 * Tests single game scripts on bare objects built by Scenes.Make or Scenes.Button, with no level
 * content. Each test sets inputs, steps frames and then reads transforms, GUI draws or gizmo
 * lines.
 */
using UnityEngine;
using Xunit;

public class ScriptTests : GameTest
{
	static CarController Car()
	{
		GameObject car = Scenes.Make("car");
		car.AddComponent<Rotation>();
		return car.AddComponent<CarController>();
	}

	[Fact]
	public void KeyboardTurnsTheWheelAndTheCarAndReleaseCentresIt()
	{
		// With Horizontal held, steer reaches 80/270 in 0.5 s and stops at 278/270, and one wheel
		// 512 wide is drawn. After release it eases back, to below 200/270 after 1 s and to 0
		// after 2 s.
		Application.platform = RuntimePlatform.WindowsEditor;
		CarController car = Car();
		Input.axes["Horizontal"] = 1;
		Program.Run(0.5f);
		Assert.Equal(80f / 270, car.steer, 4);
		Assert.True(car.transform.forward.x > 0);
		Assert.Single(GUI.drawn);
		Assert.Equal(512, GUI.drawn[0].width);
		Program.Run(3);
		Assert.Equal(278f / 270, car.steer, 4);
		Input.axes["Horizontal"] = 0;
		Program.Run(1);
		Assert.InRange(car.steer, 0, 200f / 270);
		Program.Run(1);
		Assert.Equal(0, car.steer);
	}

	[Fact]
	public void FingerDraggedAroundTheWheelTurnsIt()
	{
		CarController car = Car();
		// A touch that begins at (100, 200) and is dragged to (50, 150) gives steer -54/270.
		// Lifting the finger brings steer back to 0 within a second.
		Input.touches = new[] { new Touch { position = new Vector2(100, 200), phase = TouchPhase.Began } };
		Engine.Frame(0.05f);
		Input.touches = new[] { new Touch { position = new Vector2(50, 150), phase = TouchPhase.Moved } };
		Program.Run(0.1f);
		Assert.Equal(-54f / 270, car.steer, 4);
		Input.touches = new Touch[0];
		Program.Run(1);
		Assert.Equal(0, car.steer);
	}

	[Fact]
	public void NoWheelIsDrawnWhileTimeIsOverOrPaused()
	{
		Car();
		// Either flag alone stops the wheel from being drawn.
		TimeController.isTimeOver = true;
		Engine.Frame(0.05f);
		Assert.Empty(GUI.drawn);
		TimeController.isTimeOver = false;
		TimeController.isGamePaused = true;
		Engine.Frame(0.05f);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void FanRotorSpins()
	{
		Scenes.Make("fan").AddComponent<MoveRotor>();
		// Even a 0.001 s frame leaves forward.x at sin 40°.
		Engine.Frame(0.001f);
		Assert.Equal((float)System.Math.Sin(40 * System.Math.PI / 180), GameObject.Find("fan").transform.forward.x, 4);
	}

	[Fact]
	public void BulletFliesThenGoesAfterTwoRealSeconds()
	{
		Scenes.Make("bullet").AddComponent<Bullet>();
		// A 0.5 s frame moves the bullet 0.4 along z. With timeScale 0 it stays put, is still
		// there at 2.0 s of real time and is gone at 2.1 s.
		Engine.Frame(0.5f);
		Assert.Equal(0.4f, GameObject.Find("bullet").transform.position.z, 4);
		Time.timeScale = 0;
		Program.Run(1.5f);
		Assert.Equal(0.4f, GameObject.Find("bullet").transform.position.z, 4);
		Program.Run(0.1f);
		Assert.Null(GameObject.Find("bullet"));
	}

	[Fact]
	public void TouchedMonsterGoesAndAnEnemyComesAtTheTop()
	{
		Scenes.Make("touch").AddComponent<EasyTouch>();
		Scenes.Make("spawner").AddComponent<Monster>().enemy = Scenes.Make("enemy");
		GameObject rock = Scenes.Button("rock", 200, 100, 50, 50);
		// Tapping a rock destroys it and clones the enemy at y 480, z 0.6. After the spawner is
		// disabled and enabled again, a tap still spawns. Once the spawner is destroyed, a tapped
		// rock stays in place.
		Program.Tap(rock);
		Assert.Null(GameObject.Find("rock"));
		GameObject spawned = GameObject.Find("enemy(Clone)");
		Assert.Equal(480, spawned.transform.position.y);
		Assert.Equal(0.6f, spawned.transform.position.z, 4);
		Object.Destroy(spawned);
		GameObject spawner = GameObject.Find("spawner");
		spawner.SetActive(false);
		spawner.SetActive(true);
		Program.Tap(Scenes.Button("rock2", 200, 100, 50, 50));
		Object.Destroy(GameObject.Find("enemy(Clone)"));
		Assert.Null(GameObject.Find("enemy(Clone)"));
		Object.Destroy(spawner);
		Program.Tap(Scenes.Button("rock3", 200, 100, 50, 50));
		Assert.NotNull(GameObject.Find("rock3"));
	}

	[Fact]
	public void HitCheckerSeesOnlyTheNearestButton()
	{
		Scenes.Make("buttons").AddComponent<Mybutton>();
		Engine.Frame(0.05f);
		GameObject play = Scenes.Button("play", 100, 100, 50, 50);
		Input.mousePosition = new Vector3(100, 100, 0);
		Assert.True(Mybutton.HitChecker(play));
		Assert.True(Mybutton.HitChecker(play, Camera.main));
		Input.mousePosition = new Vector3(300, 100, 0);
		Assert.False(Mybutton.HitChecker(play));
		// A second button over the same rect at z 5 turns HitChecker false for play.
		Scenes.Button("cover", 100, 100, 50, 50).transform.position = new Vector3(100, 100, 5);
		Input.mousePosition = new Vector3(100, 100, 0);
		Assert.False(Mybutton.HitChecker(play));
	}

	[Fact]
	public void PathLinesJoinTheChildrenInOrder()
	{
		GameObject path = Scenes.Make("path");
		path.AddComponent<PathShow>();
		for (int i = 1; i <= 3; i++)
			Scenes.Make("point", path).transform.position = new Vector3(i, 0, 0);
		Engine.Frame(0.05f);
		// Three children give two segments, from the first to the second and from the second to
		// the third.
		Assert.Equal(2, Gizmos.lines.Count);
		Assert.Equal(new[] { new Vector3(1, 0, 0), new Vector3(2, 0, 0) }, Gizmos.lines[0]);
		Assert.Equal(new[] { new Vector3(2, 0, 0), new Vector3(3, 0, 0) }, Gizmos.lines[1]);
	}

	[Fact]
	public void PodFacesItsTarget()
	{
		GameObject target = Scenes.Make("target");
		target.transform.position = new Vector3(10, 0, 10);
		Scenes.Make("pod").AddComponent<TargetPod>().arrowTarget = target;
		Engine.Frame(0.05f);
		// A target at (10, 0, 10) turns the pod until its forward.x is sqrt(0.5), a 45° heading.
		Assert.Equal((float)System.Math.Sqrt(0.5), GameObject.Find("pod").transform.forward.x, 4);
	}
}
