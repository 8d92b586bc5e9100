// Stand-in for the Unity engine's built-in components and assets (UnityEngine, UnityEngine.UI). There is no
// renderer, physics or audio device: sounds, animations and particles go to the host's log, the rest keep values.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// Finds the camera by the name "Main Camera", where Unity takes the first enabled camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();
		/// <summary>
		/// Ignores the screen point and always aims world forward from the camera, unlike Unity,
		/// which casts through that point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, Vector3.forward);
		public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Renderer : Behaviour { }

	public class Collider : Behaviour { }

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	public class ParticleSystem : Component
	{
		public float duration = 5;
		public void Play() => Host.Log.Add("particles: " + name);
	}

	public class AnimationState
	{
		public float time, speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string clip] => states.TryGetValue(clip, out var s) ? s : states[clip] = new AnimationState();
		public bool Play(string clip) { Host.Log.Add("animation: " + name + " " + clip); return true; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Host.Log.Add("sound: " + clip); }
		public void Stop() { if (isPlaying) Host.Log.Add("sound stopped: " + clip); isPlaying = false; }
		public void PlayOneShot(AudioClip clip) => Host.Log.Add("sound: " + clip);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Host.Log.Add("sound: " + clip);
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class Texture : Object
	{
		public int width = 32, height = 32;
	}

	public class Sprite : Object { }

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour { }

	public class TextMesh : Component { }

	public class RectTransform : Component
	{
		public Vector2 anchoredPosition { get; set; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
		public RectTransform rectTransform => GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>();
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}
}
