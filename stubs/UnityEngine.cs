// Stand-in for the Unity engine: only the members the game's scripts call, plus Engine, the host's
// frame loop, which runs the scripts' messages the way Unity does. It draws and plays nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		// The host's builder of a level's scene, called when Application.LoadLevel takes effect.
		public static Action<int> Levels;

		public static void Frame(float deltaTime, params Touch[] touches)
		{
			Time.deltaTime = deltaTime;
			Input.touches = touches;
			var all = objects.SelectMany(o => o.components).ToArray();
			foreach (var c in all)
				if (c.gameObject.activeInHierarchy && !c.awoken)
				{
					c.awoken = true;
					Send(c, "Awake");
					Send(c, "OnEnable");
				}
			foreach (var c in all)
				if (c.gameObject.activeInHierarchy && c.awoken && !c.started)
				{
					c.started = true;
					Send(c, "Start");
				}
			foreach (var c in all)
				if (c.gameObject.activeInHierarchy && c.started)
					Send(c, "Update");
			foreach (var a in all.OfType<Animator>())
				if (a.gameObject.activeInHierarchy)
					a.Advance(deltaTime * a.speed);
			int level = Application.next;
			if (level < 0)
				return;
			Application.next = -1;
			// Unlike Unity, the old level's objects are only disabled and dropped; OnDestroy is
			// never sent.
			foreach (var o in objects.Where(o => !o.kept).ToArray())
			{
				o.SetActive(false);
				objects.Remove(o);
			}
			Application.loadedLevel = level;
			Levels(level);
		}

		internal static void Send(Component c, string message)
		{
			var method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				method?.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public class Object
	{
		public string name;

		public static void DontDestroyOnLoad(Object target)
		{
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		// Set by DontDestroyOnLoad: the object survives level loads.
		public bool kept;
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Unlike Unity, which runs Awake inside AddComponent on an active object, the new
		/// component wakes on the next Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			// Only this object's woken components get OnDisable, not its children's, and turning
			// the object back on sends no OnEnable, unlike Unity.
			if (activeSelf && !value)
				foreach (var c in components.Where(c => c.awoken))
					Engine.Send(c, "OnDisable");
			activeSelf = value;
		}

		public void SendMessage(string methodName)
		{
			foreach (var c in components.ToArray())
				Engine.Send(c, methodName);
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field: unlike in Unity, moving a parent does not move its children.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
		public Vector3 right => new Vector3(1, 0, 0);
		public Vector3 up => new Vector3(0, 1, 0);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public class Camera
	{
		public static Camera main = new Camera();

		/// <summary>
		/// Returns its argument unchanged, where Unity's maps screen pixels to world units through
		/// the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class Collider2D : Behaviour
	{
		// The box around the object's position that takes touches.
		public Vector2 size = new Vector2(1, 1);
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point) => Engine.objects.Where(o => o.activeInHierarchy)
			.Select(o => o.GetComponent<Collider2D>())
			.FirstOrDefault(c => c != null && Math.Abs(point.x - c.transform.position.x) <= c.size.x / 2 && Math.Abs(point.y - c.transform.position.y) <= c.size.y / 2);
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		private float clock;
		private List<(float time, string message)> events = new List<(float, string)>();

		// The host's animation event: the message is sent to the object once the clock reaches time.
		public void AddEvent(float time, string message) => events.Add((time, message));

		internal void Advance(float seconds)
		{
			clock += seconds;
			foreach (var e in events.Where(e => e.time <= clock).ToArray())
			{
				events.Remove(e);
				gameObject.SendMessage(e.message);
			}
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Stays true until Stop, unlike Unity, where it turns false when a clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log(name + ": sound plays");
		}

		public void Stop()
		{
			isPlaying = false;
			Debug.Log(name + ": sound stops");
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static int Range(int min, int max) => generator.Next(min, max);
		public static float value => generator.NextSingle();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		private static string file;
		private static Dictionary<string, string> values = new Dictionary<string, string>();

		// The host names the file that keeps the values from one start to the next.
		public static void Open(string path)
		{
			file = path;
			values = File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static string GetString(string key) => values.TryGetValue(key, out string value) ? value : "";

		/// <summary>
		/// Each set rewrites the whole file at once, whereas Unity writes on quit or on
		/// PlayerPrefs.Save.
		/// </summary>
		public static void SetString(string key, string value)
		{
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int next = -1;
		/// <summary>
		/// Fixed to Android in this stub, whatever machine runs it.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;

		public static void LoadLevel(int index) => next = index;
	}

	public enum RuntimePlatform { Android }

	public static class AndroidJNI
	{
		public static void AttachCurrentThread()
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
	}
}
