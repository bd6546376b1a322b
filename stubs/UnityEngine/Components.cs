// A plain stand-in for the Unity engine's API, not the engine: the built-in components and assets
// that src/ touches. Nothing is drawn or heard; what would be is kept for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Animation : Behaviour
	{
		/// <summary>Stand-in only: the seconds that every clip plays.</summary>
		public float length = 1;
		/// <summary>Stand-in only: the name of the clip that plays or played last.</summary>
		public string clip;
		float startedAt;

		public bool isPlaying => clip != null && Time.time < startedAt + length;

		public void Play(string animation) { clip = animation; startedAt = Time.time; }
		public void CrossFade(string animation) => Play(animation);
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Stand-in only: every clip played, in order.</summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) => played.Add(clip);
	}

	public class GUITexture : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		/// <summary>Moved by at each frame's end; there is no gravity and no collision.</summary>
		public Vector3 velocity;

		// VelocityChange, the one mode src/ uses, adds the force to the velocity as it is.
		public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
	}

	public enum ForceMode { VelocityChange }

	public class ParticleSystem : Component
	{
		/// <summary>Stand-in only: the seconds that the system stays alive once it plays.</summary>
		public float duration = 1;
		public bool enableEmission = true;
		float startedAt = Time.time;

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem system in Systems(withChildren))
				system.startedAt = Time.time;
		}

		public bool IsAlive(bool withChildren) => Systems(withChildren).Any(system => Time.time < system.startedAt + system.duration);

		ParticleSystem[] Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUIStyle { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public enum Space { World, Self }
	public enum KeyCode { Space, JoystickButton0 }
}
