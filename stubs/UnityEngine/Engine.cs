// Stand-in for the Unity engine's static services (UnityEngine): levels, the absent web page, the screen,
// the clock, input and the raycast, as StandIn.Host sets and drives them.
using StandIn;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static string persistentDataPath { get; internal set; }

		public static void LoadLevel(string name) => Host.LoadLevel(name);
		public static void ExternalEval(string script) => Host.Log.Add("page: " + script);
		public static void ExternalCall(string functionName, params object[] args) =>
			Host.Log.Add("page: " + functionName + "(" + string.Join(", ", args) + ")");
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static bool fullScreen { get; private set; }
		public static Resolution currentResolution => new Resolution { width = 1920, height = 1080 };
		public static bool showCursor { get; set; } = true;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			Host.Log.Add("screen: " + width + " x " + height + (fullscreen ? " full screen" : " window"));
		}

		internal static void Reset() { width = 1280; height = 720; fullScreen = false; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonUp(int button) => button == 0 && Host.mouseUp;
		public static bool GetKeyDown(string name) => Host.keys.Contains(name);
	}

	public static class Physics
	{
		/// <summary>
		/// Ignores the ray and hits whatever object the host's pointer is on, at that object's
		/// position; Unity casts the ray against colliders.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			var target = Host.PointedAt();
			hitInfo = target == null ? default : new RaycastHit { collider = target.collider, point = target.transform.position };
			return target != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Log.Add(message?.ToString() ?? "Null");
	}

	public static class GUI
	{
		/// <summary>
		/// Draws nothing in this stub.
		/// </summary>
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, Texture image) { }
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
	}
}
