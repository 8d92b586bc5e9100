// Replacement for iTween, the free Unity tween library that no registry serves, written from the game's calls:
// each tween is a component on its object that runs on the host clock (linear easing) and ends exactly at its
// target, then sends oncomplete. There is no screen to fade: the camera fade only keeps its amount.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine, easeOutExpo }
	public enum LoopType { pingPong }

	public static float cameraFade { get; private set; }

	string kind;
	Hashtable args;
	float begin, time;
	bool begun, pingPong;
	Vector3 shake;
	Action<float> apply, onValue;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "MoveTo", args);
	public static void MoveBy(GameObject target, Hashtable args) => Launch(target, "MoveBy", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "RotateTo", args);
	public static void RotateTo(GameObject target, Vector3 rotation, float time) => RotateTo(target, Hash("rotation", rotation, "time", time));
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "RotateBy", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "ScaleTo", args);
	public static void ScaleBy(GameObject target, Hashtable args) => Launch(target, "ScaleBy", args);
	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, "ShakePosition", args);
	public static void ShakePosition(GameObject target, Vector3 amount, float time) => ShakePosition(target, Hash("amount", amount, "time", time));
	public static void LookTo(GameObject target, Hashtable args) => Launch(target, "LookTo", args);
	public static void ValueTo(GameObject target, Hashtable args) => Launch(target, "ValueTo", args);

	// MoveFrom puts the object at the given place at once and moves it back to where it was.
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		var back = target.transform.position;
		target.transform.position = Axes(args, back);
		args["position"] = back;
		MoveTo(target, args);
	}

	/// <summary>
	/// This stub only finds or creates an empty object named iTween Camera Fade, with nothing drawn
	/// over the screen; iTween's CameraFadeAdd builds a full-screen texture for the fade.
	/// </summary>
	public static GameObject CameraFadeAdd() => GameObject.Find("iTween Camera Fade") ?? new GameObject("iTween Camera Fade");
	public static void CameraFadeFrom(float amount, float time) => Fade(amount, 0, time);
	public static void CameraFadeTo(float amount, float time) => Fade(cameraFade, amount, time);

	static void Fade(float from, float to, float time)
	{
		cameraFade = from;
		Launch(CameraFadeAdd(), "ValueTo", Hash("from", from, "to", to, "time", time)).onValue = v => cameraFade = v;
	}

	static iTween Launch(GameObject target, string kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number(args, "time", 1);
		tween.begin = Time.time + Number(args, "delay", 0);
		tween.pingPong = args["looptype"]?.ToString().ToLowerInvariant() == "pingpong";
		return tween;
	}

	void Update()
	{
		if (Time.time < begin) return;
		if (!begun) { begun = true; Begin(); }
		// Progress here is always linear and any easetype argument is ignored, unlike iTween,
		// whose default ease is easeOutExpo.
		float p = time <= 0 ? 1 : (Time.time - begin) / time;
		if (pingPong)
		{
			p %= 2;
			apply(p > 1 ? 2 - p : p);
			return;
		}
		apply(Math.Min(p, 1));
		if (p < 1) return;
		Destroy(this);
		var done = args["oncomplete"] as string;
		if (done != null) ((GameObject)args["oncompletetarget"] ?? gameObject).SendMessage(done);
	}

	// Takes the starting values when the tween starts, after its delay.
	void Begin()
	{
		var t = transform;
		switch (kind)
		{
			case "MoveTo": Between(t.position, Target(t.position, "position"), v => t.position = v); break;
			case "MoveBy": Between(t.position, t.position + Axes(args, Vector3.zero), v => t.position = v); break;
			case "RotateTo": Between(t.eulerAngles, Target(t.eulerAngles, "rotation"), v => t.eulerAngles = v); break;
			case "RotateBy": Between(t.eulerAngles, t.eulerAngles + Axes(args, Vector3.zero) * 360, v => t.eulerAngles = v); break;
			case "ScaleTo": Between(t.localScale, Axes(args, t.localScale), v => t.localScale = v); break;
			case "ScaleBy":
				var s = t.localScale;
				var by = Axes(args, Vector3.one);
				Between(s, new Vector3(s.x * by.x, s.y * by.y, s.z * by.z), v => t.localScale = v);
				break;
			case "LookTo": Between(t.eulerAngles, Transform.LookEuler(t.position, (Vector3)args["looktarget"]), v => t.eulerAngles = v); break;
			case "ShakePosition":
				var amount = args.ContainsKey("amount") ? (Vector3)args["amount"] : Axes(args, Vector3.zero);
				apply = p =>
				{
					var next = p >= 1 ? Vector3.zero : new Vector3(Jitter(amount.x), Jitter(amount.y), Jitter(amount.z));
					t.position = t.position - shake + next;
					shake = next;
				};
				break;
			case "ValueTo":
				float a = Number(args, "from", 0), b = Number(args, "to", 0);
				var update = args["onupdate"] as string;
				var receiver = (GameObject)args["onupdatetarget"] ?? gameObject;
				var report = onValue ?? (v => { if (update != null) receiver.SendMessage(update, v); });
				apply = p => report(a + (b - a) * p);
				break;
		}
	}

	void Between(Vector3 a, Vector3 b, Action<Vector3> set) => apply = p => set(p >= 1 ? b : a + (b - a) * p);

	Vector3 Target(Vector3 current, string key) => args.ContainsKey(key) ? (Vector3)args[key] : Axes(args, current);

	static Vector3 Axes(Hashtable args, Vector3 v) =>
		new Vector3(Number(args, "x", v.x), Number(args, "y", v.y), Number(args, "z", v.z));

	static float Number(Hashtable args, string key, float otherwise) =>
		args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	static float Jitter(float amount) => UnityEngine.Random.Range(-amount, amount);
}
