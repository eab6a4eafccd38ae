// A stand-in for the Unity engine, not the engine: the objects, components and behaviours
// that the game's scripts call, written from how they call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal virtual bool alive => true;

		// A removed object is false, as in `if (!target)`.
		public static implicit operator bool(Object o) => o is not null && o.alive;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = Engine.Copy(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			var copy = Engine.Copy(original);
			return original is Component c ? (T)(Object)copy.GetComponent(c.GetType()) : (T)(Object)copy;
		}

		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

		// The object stays when the next level is loaded.
		public static void DontDestroyOnLoad(Object target) => Engine.kept.Add((GameObject)target);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool removed;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		internal override bool alive => !removed;

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
			=> Engine.Send(this, methodName, value, options == SendMessageOptions.RequireReceiver);

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive => gameObject;

		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
			=> gameObject.SendMessage(methodName, value, options);

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles => rotation.eulerAngles;

		public void LookAt(Vector3 worldPosition)
		{
			if (worldPosition != position) rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public void LookAt(Transform target) => LookAt(target.position);
		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}
}
