// Stand-in for the Unity engine (UnityEngine): objects, components and the script lifecycle, as far
// as the game's scripts use them. Not Unity itself; see Engine.cs for the host's side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// This stub casts to GameObject and removes the object at once, children included; Unity's
		/// Destroy also accepts components and destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).Remove();
		}

		/// <summary>Copies the object and its components (not its children) to a new place.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Attach(c.Copy());
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy)
				b.Activate();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Toggle(value);
		}

		void Toggle(bool on)
		{
			foreach (MonoBehaviour b in components.FindAll(c => c is MonoBehaviour))
			{
				if (on)
					b.Activate();
				else
				{
					if (b.enabled)
						b.Call("OnDisable");
					b.routines.Clear();
				}
			}
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Toggle(on);
		}

		internal void Remove()
		{
			if (!all.Contains(this))
				return;
			if (activeInHierarchy)
				Toggle(false);
			activeSelf = false;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Remove();
			foreach (Component c in components)
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.awoken)
					b.Call("OnDestroy");
			}
			transform.parent = null;
			all.Remove(this);
		}

		/// <summary>Calls the method on every script of the object; logs an error when none has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Receive(methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				received |= t.gameObject.Receive(methodName, null);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		bool Receive(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.FindAll(c => c is MonoBehaviour))
				received |= b.Call(methodName, value);
			return received;
		}

		/// <summary>Finds an active object by name, or by a path of names such as "parent/child".</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in all)
			{
				Transform t = go.name == path[0] ? go.transform : null;
				for (int i = 1; i < path.Length && t != null; i++)
					t = t.children.Find(c => c.name == path[i]);
				if (t != null && t.gameObject.activeInHierarchy)
					return t.gameObject;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return all.Find(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		/// <summary>The object's own components first, then those of its active children in order.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			foreach (Component c in t.gameObject.components)
				if (c is T)
					found.Add((T)c);
			foreach (Transform child in t.children)
				if (child.gameObject.activeSelf)
					Collect(child, found);
		}

		internal Component Copy()
		{
			Component copy = (Component)MemberwiseClone();
			MonoBehaviour b = copy as MonoBehaviour;
			if (b != null)
			{
				b.awoken = b.started = false;
				b.routines = new List<Routine>();
			}
			return copy;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && gameObject.activeInHierarchy)
					b.Call(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	internal class Routine
	{
		public IEnumerator body;
		public int frame;
		public double until;
	}

	/// <summary>Scripts: Unity calls their messages (Awake, Start, Update, ...) by name, private ones too.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Routine> routines = new List<Routine>();

		internal bool Call(string method, object value = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try
			{
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			if (enabled)
				Call("OnEnable");
		}

		/// <summary>
		/// This returns nothing, whereas Unity's StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			IEnumerator routine = m == null ? null : m.Invoke(this, null) as IEnumerator;
			if (routine == null)
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
			else
				StartCoroutine(routine);
		}

		/// <summary>Runs the routine to its first yield now; Engine.Frame resumes it later.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { body = routine };
			routines.Add(r);
			Resume(r);
		}

		internal void Resume(Routine r)
		{
			bool more = false;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = Engine.frameCount;
			// Only WaitForSeconds delays a routine here; any other yielded value resumes on the
			// next frame, whereas Unity gives types such as WaitForEndOfFrame their own timing.
			r.until = Engine.clock + (wait == null ? 0 : wait.seconds);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// This is a plain field, so a child's position does not follow its parent in this stub. In
		/// Unity, position is in world space and moves with the parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		/// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		/// <summary>Turns the object's +z toward the target, keeping it upright.</summary>
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = Mathf.Atan2(d.x, d.z) * 180 / Mathf.PI;
			float pitch = -Mathf.Atan2(d.y, (float)Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Mathf.PI;
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}
	}
}
