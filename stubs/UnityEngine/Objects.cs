// A plain stand-in for the Unity engine's API, not the engine: the scene's objects, their
// components and transforms, messages and coroutines.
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

		/// <summary>Copies the object with its children, its components and their public fields.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and its public fields keep the original's
			// values. Unity can also clone a single component, and it points references inside the
			// copy at the copied objects.
			GameObject copy = Copy((GameObject)original);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// The clone gets OnEnable but never Awake, here and in AddComponent; Unity calls Awake
			// first.
			Engine.Enable(copy);
			return copy;
		}

		static GameObject Copy(GameObject original)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				Component clone = copy.Create(component.GetType());
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					field.SetValue(clone, field.GetValue(component));
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject).transform.parent = copy.transform;
			return copy;
		}

		public static T[] FindObjectsOfType<T>() where T : Component =>
			Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();

		/// <summary>Removes the object, and its children, at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.destroying.Add((GameObject)obj);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		internal bool inScene = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Create(typeof(Transform));
			Engine.objects.Add(this);
		}

		internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>() where T : Component =>
			components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Create(typeof(T));
			if (inScene && activeInHierarchy)
				Engine.Call(component, "OnEnable");
			return component;
		}

		internal Component Create(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					Create(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Turning an object off calls no OnDisable here, though Unity would call it.
		/// </summary>
		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (!wasActive)
				Engine.Enable(this);
		}

		/// <summary>Calls the method of that name, public or not, on every script of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
					continue;
				received = true;
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIText guiText => gameObject.guiText;
		public Rigidbody rigidbody => gameObject.rigidbody;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the IEnumerator method of that name up to its first yield, then once a frame.</summary>
		public void StartCoroutine(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Step(new Coroutine { routine = (IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null), owner = this });
		}
	}

	class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float wakeAt;
		internal int frame;
	}

	public class Transform : Component
	{
		/// <summary>
		/// Each transform keeps its own world position, apart from its parent's. Moving a parent
		/// leaves its children where they are, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public int childCount => children.Count;
		/// <summary>
		/// This property can only be set here; Unity's eulerAngles can also be read.
		/// </summary>
		public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Rotate(Vector3 eulerAngles, Space relativeTo) =>
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulerAngles) : Quaternion.Euler(eulerAngles) * rotation;

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
