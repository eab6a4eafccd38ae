// A stand-in for the Unity engine, not the engine: the components and assets that the scripts call.
// Sound and animation are printed, not played; physics is not rebuilt (see Rigidbody, CharacterController).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}

	public class Texture : Object { }

	public class GUISkin : Object { }

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Engine.Print("sound " + clip.name);
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal string clip, shown;

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

		public void Play(string animation) => clip = animation;

		/// <summary>
		/// Ignores fadeLength and switches at once, unlike Unity, which blends over that time.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) => Play(animation);
		/// <summary>
		/// Stays true for the last clip set; in Unity it turns false once a non-looping clip ends.
		/// </summary>
		public bool IsPlaying(string name) => clip == name;

		internal override Component Copy()
		{
			var copy = (Animation)base.Copy();
			copy.states = states.ToDictionary(s => s.Key, s => new AnimationState { speed = s.Value.speed });
			return copy;
		}
	}

	public enum ForceMode { VelocityChange }

	// Moves its object by its velocity each frame; no gravity, no collisions.
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
	}

	public class Collider : Component { }

	// Contacts come from the host's commands.
	public class Collision
	{
		public GameObject gameObject;
	}

	// Moves by the motion given and stands on the ground at y = 0.
	public class CharacterController : Collider
	{
		public bool isGrounded;

		public void Move(Vector3 motion)
		{
			var p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindWithTag("MainCamera")?.camera;

		// A plain perspective of 60 degrees from the camera's position and rotation.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var half = position.z * System.MathF.Tan(System.MathF.PI / 6);
			var local = new Vector3((position.x / Screen.width * 2 - 1) * half * Screen.width / Screen.height,
				(position.y / Screen.height * 2 - 1) * half, position.z);
			return transform.position + transform.rotation * local;
		}
	}
}
