// A plain stand-in for the Unity engine's API, not the engine: the frame loop that Unity runs,
// and the static services (Time, Input, Application, Random, Debug, Physics) that src/ calls.
// Engine and the members marked "stand-in only" are for the host, which builds the scenes and
// presses the keys; Unity has no such members.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<GameObject> destroying = new HashSet<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string levelToLoad;
		static int frameCount;

		/// <summary>Called with the level's name after LoadLevel has emptied the scene, to build the next one.</summary>
		public static Action<string> LevelLoaded;

		/// <summary>
		/// Runs one frame: Start once before a script's first Update, Update, the coroutines that are
		/// due, Rigidbody velocities, then the frame's Destroy calls and a pending LoadLevel.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.NextFrame();

			List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
			foreach (MonoBehaviour script in scripts.Where(b => !b.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Call(script, "Update");

			foreach (Coroutine coroutine in coroutines.ToList())
			{
				GameObject owner = coroutine.owner.gameObject;
				if (!owner.inScene || !owner.activeInHierarchy)
					coroutines.Remove(coroutine);
				else if (coroutine.frame < frameCount && Time.time >= coroutine.wakeAt - 1e-4f)
				{
					coroutines.Remove(coroutine);
					Step(coroutine);
				}
			}

			foreach (GameObject o in objects.Where(o => o.activeInHierarchy && o.rigidbody != null))
				o.transform.position += o.rigidbody.velocity * deltaTime;

			foreach (GameObject o in destroying)
			{
				o.transform.parent = null;
				Remove(o);
			}
			destroying.Clear();
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject o in objects.ToList())
					Remove(o);
				Application.loadedLevelName = level;
				LevelLoaded?.Invoke(level);
			}
		}

		/// <summary>Takes the object out of the scene, as a prefab that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject o)
		{
			Remove(o);
			return o;
		}

		/// <summary>Empties the scene and sets time back to 0, for tests.</summary>
		public static void Clear()
		{
			foreach (GameObject o in objects.ToList())
				Remove(o);
			coroutines.Clear();
			destroying.Clear();
			levelToLoad = null;
			LevelLoaded = null;
			Application.loadedLevelName = null;
			Time.time = 0;
			Input.Clear();
		}

		static void Remove(GameObject o)
		{
			objects.Remove(o);
			o.inScene = false;
			foreach (Transform child in o.transform.children)
				Remove(child.gameObject);
		}

		internal static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
				return;
			coroutine.wakeAt = Time.time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
			coroutine.frame = frameCount;
			coroutines.Add(coroutine);
		}

		internal static void Enable(GameObject o)
		{
			if (o.inScene)
				foreach (MonoBehaviour script in o.GetComponentsInChildren<MonoBehaviour>())
					if (script.enabled && script.gameObject.activeInHierarchy)
						Call(script, "OnEnable");
		}

		internal static void Call(Component component, string methodName) =>
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		static HashSet<string> pressed = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) => down.Contains("key " + key);
		public static bool GetButtonDown(string buttonName) => down.Contains("button " + buttonName);
		public static bool GetMouseButtonDown(int button) => down.Contains("mouse down " + button);
		public static bool GetMouseButtonUp(int button) => down.Contains("mouse up " + button);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

		/// <summary>Stand-in only: each press is read in the next frame alone.</summary>
		public static void PressKey(KeyCode key) => pressed.Add("key " + key);
		public static void PressButton(string buttonName) => pressed.Add("button " + buttonName);
		public static void PressMouse(int button) => pressed.Add("mouse down " + button);
		public static void ReleaseMouse(int button) => pressed.Add("mouse up " + button);
		/// <summary>Stand-in only: holds an axis at the value until it is set again.</summary>
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		internal static void NextFrame()
		{
			down = pressed;
			pressed = new HashSet<string>();
		}

		internal static void Clear()
		{
			pressed.Clear();
			down.Clear();
			axes.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the level at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.levelToLoad = name;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float value => (float)random.NextDouble();
		public static float Range(float min, float max) => min + value * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}
}
