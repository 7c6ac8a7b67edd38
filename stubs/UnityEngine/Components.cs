// Stand-in for the Unity engine (UnityEngine): camera, colliders, animation, sound, text, art and
// drawing. Nothing is rendered or played: what is asked is kept, so that a host can see it.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Looks along +z; one world unit is one screen pixel, the screen's origin at the camera.</summary>
	public class Camera : Behaviour
	{
		public float nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.all)
				{
					Camera camera = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activeInHierarchy && camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + position;
		}
	}

	/// <summary>A ray from the camera, along +z.</summary>
	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box collider of an active object that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in GameObject.all)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy)
					continue;
				Vector3 min = go.transform.position - box.size * 0.5f, max = go.transform.position + box.size * 0.5f;
				Vector3 o = ray.origin;
				if (o.x >= min.x && o.x <= max.x && o.y >= min.y && o.y <= max.y && max.z >= o.z && min.z - o.z < nearest)
				{
					nearest = min.z - o.z;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box of the given size about its object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	/// <summary>Physics is not rebuilt: the host sends OnControllerColliderHit with one of these.</summary>
	public class ControllerColliderHit
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Animation : Behaviour
	{
		string clip;
		bool playing;

		/// <summary>Plays the default clip.</summary>
		public void Play()
		{
			Play(null);
		}

		public void Play(string animation)
		{
			clip = animation;
			playing = true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public bool IsPlaying(string name)
		{
			return playing && clip == name;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("(sound " + clip.name + ")");
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
	}

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public static class Resources
	{
		/// <summary>Reads Resources/NAME.png beside the program: its size from the PNG header.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
		}
	}

	public static class GUI
	{
		public static Color color;
		public static int depth;
		/// <summary>The textures drawn in this frame's OnGUI.</summary>
		public static readonly List<Texture2D> drawn = new List<Texture2D>();

		public static void DrawTexture(Rect position, Texture2D image)
		{
			drawn.Add(image);
		}
	}

	public static class GUIUtility
	{
		/// <summary>Turns what is drawn next; nothing is drawn here, so this keeps nothing.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}
	}

	public static class Gizmos
	{
		/// <summary>The lines drawn in this frame's OnDrawGizmos.</summary>
		public static readonly List<Vector3[]> lines = new List<Vector3[]>();

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			lines.Add(new[] { from, to });
		}
	}
}
