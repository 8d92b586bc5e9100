// Stand-in for the Unity engine (UnityEngine), which can't be had here: objects, components and scripts,
// with only the members that src/ calls. Their lifecycle is driven by StandIn.Host (Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	/// <summary>
	/// No == operator is defined here, so a destroyed object still compares unequal to null, unlike
	/// Unity, where it compares equal to null.
	/// </summary>
	public class Object
	{
		string ownName;
		internal bool destroyed;

		public virtual string name { get => ownName; set => ownName = value; }

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t)
		{
			if (obj != null) Host.Destroy(obj, t);
		}

		/// <summary>
		/// Only a GameObject can be copied, the rotation is ignored, components are shallow member
		/// copies and no children are copied, unlike Unity, which clones any Object with its
		/// hierarchy and applies the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			foreach (var c in source.components)
				if (!(c is Transform)) copy.Attach((Component)c.MemberwiseClone());
			return copy;
		}

		public override string ToString() => name;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes here, and no OnEnable or OnDisable message is sent as Unity would
		/// send.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m) { m.awoken = m.started = false; Host.behaviours.Add(m); }
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public void SendMessage(string methodName) => SendMessage(methodName, null);
		public void SendMessage(string methodName, object value)
		{
			if (!Host.Send(this, methodName, value))
				Host.Log.Add("error: SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find(string name) => Host.objects.Find(o => o.activeInHierarchy && !o.destroyed && o.name == name);

		public Light light => GetComponent<Light>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

		public Light light => gameObject.light;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public ParticleSystem particleSystem => gameObject.particleSystem;
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Host.Schedule(this, methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.Schedule(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => Host.Cancel(this, methodName);
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Coroutine { }

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A parent only hides and destroys its children: local and world values are the same.
	public class Transform : Component
	{
		public Transform parent { get; set; }
		public Vector3 position { get; set; }
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 eulerAngles { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>
		/// Angles are simply added here, unlike Unity, which composes the rotation in local space.
		/// </summary>
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void LookAt(Vector3 worldPosition) => eulerAngles = LookEuler(position, worldPosition);

		internal static Vector3 LookEuler(Vector3 from, Vector3 to)
		{
			var d = to - from;
			double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
			double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
			return new Vector3((float)pitch, (float)yaw, 0);
		}
	}
}
