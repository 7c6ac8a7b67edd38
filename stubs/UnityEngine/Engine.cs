// Stand-in for the Unity engine (UnityEngine): the frame loop, scene loading, time, input and the
// player's settings. Engine, and the setters of input, platform and screen, are the host's side,
// not Unity's: a host (the example or a test) registers the scenes, plays the player and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Scene names in build order.</summary>
		public static string[] scenes = new string[0];
		/// <summary>Builds the scene of the given build index, as Unity loads a scene file.</summary>
		public static Action<int> buildScene;
		internal static int frameCount;
		internal static double clock;
		internal static int pendingLevel = -1;

		/// <summary>Runs one frame that lasts the given real seconds, as Unity's player loop does.</summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			MonoBehaviour[] scripts = GameObject.all.SelectMany(go => go.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in scripts)
				if (!b.started && Live(b))
				{
					b.started = true;
					b.Call("Start");
				}
			Each(scripts, "Update");
			foreach (MonoBehaviour b in scripts)
				foreach (Routine r in b.routines.ToArray())
					if (b.routines.Contains(r) && r.frame < frameCount && clock >= r.until - 1e-5)
						b.Resume(r);
			Each(scripts, "LateUpdate");
			GUI.drawn.Clear();
			Gizmos.lines.Clear();
			Each(scripts, "OnGUI");
			Each(scripts, "OnDrawGizmos");
			if (pendingLevel >= 0)
			{
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject go in GameObject.all.ToArray())
					if (go.transform.parent == null)
						go.Remove();
				if (buildScene != null)
					buildScene(Application.loadedLevel);
			}
			Input.mouseWasHeld = Input.mouseHeld;
			Input.keyReleased = null;
			Time.realtimeSinceStartup += seconds;
		}

		static bool Live(MonoBehaviour b)
		{
			return b.enabled && GameObject.all.Contains(b.gameObject) && b.gameObject.activeInHierarchy;
		}

		static void Each(MonoBehaviour[] scripts, string method)
		{
			foreach (MonoBehaviour b in scripts)
				if (b.started && Live(b))
					b.Call(method);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float realtimeSinceStartup { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The host sets what the player does: axes, pointer, mouse button, a released key, touches.</summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static KeyCode? keyReleased;
		public static Touch[] touches = new Touch[0];
		internal static bool mouseWasHeld;

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetKeyUp(KeyCode key) { return keyReleased == key; }
		public static bool GetMouseButton(int button) { return mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return mouseHeld && !mouseWasHeld; }
		public static bool GetMouseButtonUp(int button) { return !mouseHeld && mouseWasHeld; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public enum RuntimePlatform { OSXEditor = 0, WindowsPlayer = 2, WindowsEditor = 7, Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel { get; internal set; }

		/// <summary>The scene is loaded at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.scenes.Length)
				Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
			else
				Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.IndexOf(Engine.scenes, name));
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}
