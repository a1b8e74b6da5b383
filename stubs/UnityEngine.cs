// Stand-in for the Unity engine: only the members that the game's scripts and the example host
// call, doing just enough for the scripts to run in a console. Nothing is drawn or played; the
// host builds the scenes and runs the frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity's, which clones any Object with its children, this takes only a GameObject,
		/// leaves out children and the active state, and gives each component a shallow member-wise
		/// copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			foreach (Component component in source.components.Skip(1))
			{
				clone.components.Add(component.CopyTo(clone));
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			Engine.destroys.Add(((GameObject)obj, Engine.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool active { get { return activeSelf; } set { activeSelf = value; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A message no behaviour answers does nothing here, where Unity by default logs an error
		/// for a missing receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				Engine.Call(behaviour, methodName, value);
			}
		}

		public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(g => g.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Active().FirstOrDefault(g => g.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// A sphere of some radius; objects whose colliders begin to overlap are sent OnTriggerEnter.
	/// </summary>
	public class Collider : Component
	{
		public float radius = 1;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(new Vector3(x, y, z)); }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude == 0) return;
			rotation = Quaternion.Euler(new Vector3(-(float)Math.Asin(d.y / d.magnitude) * Mathf.Rad2Deg,
				(float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0));
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString() { return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})"); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Rotates about z, then x, then y, in degrees.</summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return Axis(new Vector3(0, 1, 0), euler.y) * Axis(new Vector3(1, 0, 0), euler.x) * Axis(new Vector3(0, 0, 1), euler.z);
		}

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad / 2;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf
	{
		public const float Deg2Rad = (float)Math.PI / 180, Rad2Deg = 180 / (float)Math.PI;

		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// A fixed step of 0.02 s scaled by timeScale, unlike Unity's measured frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.step * timeScale; } }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return key == Engine.pressed; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		/// <summary>
		/// Values live in memory only and are gone when the process ends, unlike Unity, which saves
		/// them.
		/// </summary>
		public static int GetInt(string key) { return values.GetValueOrDefault(key); }

		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int pending = -1;

		public static string loadedLevelName { get { return Engine.levels[loadedLevel].name; } }

		public static void LoadLevel(string name) { LoadLevel(Array.FindIndex(Engine.levels, l => l.name == name)); }

		public static void LoadLevel(int index) { pending = index; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;
		public float fieldOfView = 60;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			// Unlike Unity, this ignores whether the camera is enabled.
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}

		/// <summary>A plain orthographic projection along z, the camera at the screen's centre.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = (position - transform.position) * (Screen.height / (2 * orthographicSize));
			return new Vector3(Screen.width / 2f + d.x, Screen.height / 2f + d.y, d.z);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("PlayOneShot " + clip.name); }
	}

	public class Animation : Behaviour
	{
		/// <summary>The playing clip's name, or null.</summary>
		public string playing;

		/// <summary>
		/// Any name is accepted and recorded, whereas Unity plays only a clip the component holds.
		/// </summary>
		public void Play(string animation) { playing = animation; }

		public void Stop() { playing = null; }
	}

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>
	/// The host's side: the scenes in build order, the loaded scene's objects and the frame.
	/// </summary>
	public static class Engine
	{
		public const float step = 0.02f;
		public static (string name, Action build)[] levels;
		public static List<GameObject> scene = new List<GameObject>();
		public static KeyCode pressed;
		public static bool quit;
		internal static double time;
		internal static List<(GameObject target, double due)> destroys = new List<(GameObject, double)>();
		static List<(IEnumerator routine, double due)> coroutines = new List<(IEnumerator, double)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static List<GameObject> Active() { return scene.Where(g => g.activeInHierarchy).ToList(); }

		/// <summary>Keeps an object out of the scene: not updated, not found, only cloned.</summary>
		public static GameObject Prefab(GameObject original)
		{
			scene.Remove(original);
			return original;
		}

		/// <summary>
		/// One frame; input runs after Start and before Update, as a tap would. Tells whether a level
		/// was loaded at its end.
		/// </summary>
		public static bool Frame(Action input = null)
		{
			// No Awake, OnEnable or FixedUpdate is ever called, unlike Unity.
			StartAll();
			input?.Invoke();
			CallAll("Update");
			List<Collider> colliders = Active().SelectMany(g => g.components.OfType<Collider>()).ToList();
			foreach (Collider a in colliders)
			{
				foreach (Collider b in colliders.Where(b => b != a))
				{
					// Any two active colliders trigger here; Unity also needs a trigger collider
					// and a Rigidbody.
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) touching.Remove((a, b));
					else if (touching.Add((a, b))) a.gameObject.SendMessage("OnTriggerEnter", b);
				}
			}
			CallAll("LateUpdate");
			time += Time.deltaTime;
			foreach (var c in coroutines.Where(c => c.due <= time).ToList())
			{
				coroutines.Remove(c);
				Resume(c.routine);
			}
			foreach (var d in destroys.Where(d => d.due <= time).ToList())
			{
				destroys.Remove(d);
				scene.Remove(d.target);
			}
			pressed = KeyCode.None;
			if (Application.pending < 0) return false;
			Application.loadedLevel = Application.pending;
			Application.pending = -1;
			scene.Clear();
			destroys.Clear();
			coroutines.Clear();
			touching.Clear();
			levels[Application.loadedLevel].build();
			return true;
		}

		static void StartAll()
		{
			for (int i = 0; i < scene.Count; i++)
			{
				foreach (MonoBehaviour b in scene[i].components.OfType<MonoBehaviour>().ToList())
				{
					if (!b.started && b.enabled && scene[i].activeInHierarchy)
					{
						b.started = true;
						Call(b, "Start", null);
					}
				}
			}
		}

		static void CallAll(string methodName)
		{
			foreach (GameObject g in Active())
			{
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (b.started && b.enabled && g.activeInHierarchy) Call(b, methodName, null);
				}
			}
		}

		internal static void Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A script's exception escapes and stops the frame, whereas Unity logs it and goes on.
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new[] { value } : null, null);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}
