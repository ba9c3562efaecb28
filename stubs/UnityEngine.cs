// Stand-in for the Unity engine: only the members that the game's scripts, the host and the tests
// call. Engine holds the open scene and runs its frames in place of Unity's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Alive(Object o) => o is not null && !o.destroyed;
		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();

		/// <summary>
		/// The object is marked destroyed at once, so it compares equal to null from the next line
		/// on. Unity destroys it only after the current frame's updates.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component) component.gameObject.components.Remove(component);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => active = value;
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIText guiText => gameObject.guiText;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component, IEnumerable
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class GUIElement : Component
	{
		// Unity's neutral colour: an alpha of 0.5 draws the art as it is.
		public Color color = new Color { r = 0.5f, g = 0.5f, b = 0.5f, a = 0.5f };
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Texture texture;

		public Rect GetScreenRect()
		{
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) => gameObject.activeInHierarchy && GetScreenRect().Contains(screenPosition);
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
	}

	public class Texture : Object { }

	public class AudioSource : Component
	{
		/// <summary>
		/// Plays nothing here, whereas Unity's AudioSource.Play starts its clip.
		/// </summary>
		public void Play() { }
	}

	public class Collider : Component { }

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public static void print(object message) => Debug.Log(message);
		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add((this, methodName, Time.time + time, repeatRate));

		internal void Send(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are kept in memory for this process only, while Unity's PlayerPrefs also store
		/// them on disk across runs.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key) is int value ? value : defaultValue;
		public static string GetString(string key, string defaultValue = "") => prefs.GetValueOrDefault(key) is string value ? value : defaultValue;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields that the tests set to change the screen size. In Unity, width and
		/// height are read-only and come from the display.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time;
	}

	public static class Debug
	{
		/// <summary>
		/// Writes to standard output, which the host prints and the tests read. Unity's Debug.Log
		/// writes to its console and log file.
		/// </summary>
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only the left button can read as pressed here, while in Unity the other buttons report
		/// their own state.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) => Engine.levelToLoad = name;
	}

	/// <summary>
	/// The engine's own part: the table of scene builders, the open scene and its frames.
	/// </summary>
	public static class Engine
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour behaviour, string method, float due, float rate)> invokes =
			new List<(MonoBehaviour, string, float, float)>();
		internal static string levelToLoad;

		public static void Register(string name, Action build) => scenes[name] = build;

		public static void Load(string name)
		{
			if (!scenes.TryGetValue(name, out var build))
			{
				Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build");
				return;
			}
			foreach (var component in objects.SelectMany(o => o.components).ToList())
			{
				(component as MonoBehaviour)?.Send("OnDestroy");
				component.destroyed = component.gameObject.destroyed = true;
			}
			objects.Clear();
			invokes.Clear();
			Application.loadedLevelName = name;
			build();
		}

		/// <summary>
		/// One frame: Awake of the newly active behaviours, then their Start, then Update of all, then the
		/// due Invokes, then a level that was asked for in the frame.
		/// </summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var live = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (var b in live.Where(b => !b.awake)) { b.awake = true; b.Send("Awake"); }
			foreach (var b in live.Where(b => !b.started)) { b.started = true; b.Send("Start"); }
			foreach (var b in live.Where(b => b != null && b.gameObject.activeInHierarchy)) b.Send("Update");
			foreach (var call in invokes.Where(c => c.due <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (call.rate > 0) invokes.Add((call.behaviour, call.method, call.due + call.rate, call.rate));
				call.behaviour.Send(call.method);
			}
			if (levelToLoad == null) return;
			var level = levelToLoad;
			levelToLoad = null;
			Load(level);
		}

		/// <summary>One frame in which the mouse button goes down at the position.</summary>
		public static void Tap(Vector2 position)
		{
			Input.mousePosition = position;
			Input.down = true;
			Step(1 / 30f);
			Input.down = false;
		}
	}
}
