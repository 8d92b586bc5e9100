// Stand-in for the Unity player's host side, which can't be had here: the level's objects, the frames with
// their lifecycle calls, Invoke and coroutines on the host clock, the pointer, clicks and keys, the level's
// UI buttons, level loads and the log of what a player would see or hear. The start and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	public static class Host
	{
		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float due, repeat = -1;
			public IEnumerator routine;
			public Object doomed;
		}

		// What the scripts logged, played, animated or sent to the page, one line each.
		public static readonly List<string> Log = new List<string>();
		// Builds the level of that name after Application.LoadLevel; false when the host doesn't know it.
		public static Func<string, bool> Levels;
		const float Step = 1 / 64f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static bool mouseUp;
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject pointer, lastPointed;
		static string tempFolder;

		// A new level of that name with no objects, the clock at 0 and saves in dataPath (a fresh folder if null).
		public static void Reset(string level, string dataPath = null)
		{
			objects.Clear(); behaviours.Clear(); timers.Clear(); doomed.Clear(); Log.Clear(); keys.Clear();
			mouseUp = false; pointer = lastPointed = null; Levels = null;
			Time.time = Time.deltaTime = 0;
			Input.mousePosition = Vector3.zero;
			Application.loadedLevelName = level;
			AudioListener.volume = 1;
			Screen.Reset();
			Screen.showCursor = true;
			RenderSettings.ambientLight = default;
			UnityEngine.Random.generator = new System.Random(1);
			if (dataPath == null)
			{
				if (tempFolder != null && Directory.Exists(tempFolder)) Directory.Delete(tempFolder, true);
				dataPath = tempFolder = Path.Combine(Path.GetTempPath(), "haunted-" + Guid.NewGuid().ToString("N"));
			}
			Application.persistentDataPath = dataPath;
		}

		public static void Frame()
		{
			Time.deltaTime = Step;
			Time.time += Step;
			for (int i = 0; i < behaviours.Count; i++)
			{
				var b = behaviours[i];
				if (Runs(b) && !b.awoken) { b.awoken = true; Call(b, "Awake"); Call(b, "Main"); }
			}
			for (int i = 0; i < behaviours.Count; i++)
			{
				var b = behaviours[i];
				if (Runs(b) && b.enabled && b.awoken && !b.started) { b.started = true; Call(b, "Start"); }
			}
			RunTimers();
			foreach (var name in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (var b in behaviours.ToArray())
					if (Runs(b) && b.enabled && b.started) Call(b, name);
			var target = PointedAt();
			if (target != lastPointed)
			{
				if (lastPointed != null && !lastPointed.destroyed) Send(lastPointed, "OnMouseExit", null);
				if (target != null) Send(target, "OnMouseEnter", null);
				lastPointed = target;
			}
			if (target != null)
			{
				Send(target, "OnMouseOver", null);
				if (mouseUp) Send(target, "OnMouseUp", null);
			}
			foreach (var obj in doomed.ToArray()) Remove(obj);
			doomed.Clear();
			mouseUp = false;
			keys.Clear();
		}

		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time + Step <= end + 0.0001f) Frame();
		}

		// Puts the pointer on the object of that name (false if there is none), as the mouse would.
		static bool Point(string name)
		{
			pointer = objects.Find(o => !o.destroyed && o.name == name);
			return pointer != null;
		}

		public static bool Hover(string name) { bool found = Point(name); Frame(); return found; }

		public static bool Click(string name) { bool found = Point(name); mouseUp = true; Frame(); return found; }

		public static void Press(string key) { keys.Add(key); Frame(); }

		// The object of that name in the level, shown or hidden, or null.
		public static GameObject Named(string name) => objects.Find(o => o.name == name);

		public static void MoveMouse(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);

		// The level's UI button with that handler: calls it on the first active script that has it.
		public static bool Button(string handler, params object[] args)
		{
			var b = behaviours.Find(s => Runs(s) && Method(s.GetType(), handler) != null);
			if (b == null) return false;
			Call(b, handler, args.FirstOrDefault());
			return true;
		}

		// Gives every empty art or sound field of the component a blank placeholder named after the field.
		public static T Fill<T>(T component) where T : Component
		{
			foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(component) == null && typeof(Object).IsAssignableFrom(f.FieldType)
					&& !typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(GameObject))
				{
					var art = (Object)Activator.CreateInstance(f.FieldType);
					art.name = f.Name;
					f.SetValue(component, art);
				}
			return component;
		}

		internal static GameObject PointedAt()
		{
			var c = pointer?.collider;
			return c != null && !pointer.destroyed && pointer.activeInHierarchy && c.enabled ? pointer : null;
		}

		internal static void LoadLevel(string name)
		{
			Log.Add("level: " + name);
			Application.loadedLevelName = name;
			foreach (var o in objects.ToArray()) Remove(o);
			timers.Clear(); doomed.Clear();
			pointer = lastPointed = null;
			Levels?.Invoke(name);
		}

		internal static void Destroy(Object obj, float t)
		{
			if (t <= 0) doomed.Add(obj);
			else timers.Add(new Timer { doomed = obj, due = Time.time + t });
		}

		internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat) =>
			timers.Add(new Timer { owner = owner, method = method, due = Time.time + time, repeat = repeat });

		internal static void Cancel(MonoBehaviour owner, string method) =>
			timers.RemoveAll(t => t.owner == owner && t.method == method);

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add(new Timer { owner = owner, routine = routine, due = Time.time + (routine.Current is WaitForSeconds w ? w.seconds : Step) });
			return new Coroutine();
		}

		internal static bool Send(GameObject target, string method, object value)
		{
			bool received = false;
			foreach (var b in target.components.OfType<MonoBehaviour>().ToArray())
				received |= Call(b, method, value);
			return received;
		}

		static void RunTimers()
		{
			for (;;)
			{
				Timer next = null;
				foreach (var t in timers)
					if (t.due <= Time.time && (next == null || t.due < next.due)) next = t;
				if (next == null) return;
				timers.Remove(next);
				if (next.doomed != null) doomed.Add(next.doomed);
				else if (Dead(next.owner)) continue;
				else if (next.routine != null) { if (Runs(next.owner)) StartCoroutine(next.owner, next.routine); }
				else
				{
					if (next.repeat >= 0) { next.due += Math.Max(next.repeat, Step); timers.Add(next); }
					Call(next.owner, next.method);
				}
			}
		}

		static bool Dead(Component c) => c.destroyed || c.gameObject.destroyed;
		static bool Runs(MonoBehaviour b) => !Dead(b) && b.gameObject.activeInHierarchy;

		static void Remove(Object obj)
		{
			var go = obj as GameObject;
			var parts = go != null ? go.components.ToArray() : new[] { (Component)obj };
			foreach (var c in parts)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour m) behaviours.Remove(m);
			}
			if (go == null) return;
			go.destroyed = true;
			objects.Remove(go);
			foreach (var child in objects.FindAll(o => o.transform.parent == go.transform)) Remove(child);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
			{
				for (var t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			return m;
		}

		// Calls the script's method of that name, whatever its access; an exception is logged, as Unity does.
		static bool Call(MonoBehaviour target, string method, object value = null)
		{
			var m = Method(target.GetType(), method);
			if (m == null) return false;
			var p = m.GetParameters();
			var args = p.Length == 0 ? null : new[] { value is IConvertible ? Convert.ChangeType(value, p[0].ParameterType) : value };
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Log.Add("error: " + e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}
