// Builds the objects that the scripts under test look up, as their level holds them, and drives the host.
using StandIn;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	// Finds the object of that name, or makes it (clickable, at x, y, z).
	public static GameObject Thing(string name, float x = 0, float y = 0, float z = 0)
	{
		var thing = GameObject.Find(name);
		if (thing != null) return thing;
		thing = Levels.Thing(name);
		thing.transform.position = new Vector3(x, y, z);
		return thing;
	}

	public static T With<T>(this GameObject thing) where T : Component, new() => Host.Fill(thing.AddComponent<T>());

	public static void Click(string name) { Thing(name); Host.Click(name); }

	public static void Hover(string name) { Thing(name); Host.Hover(name); }

	// A title-screen or intro level, as the start builds it.
	public static globalvars Open(string level, string data = null)
	{
		Host.Reset(level, data);
		Levels.Build(level);
		return GameObject.Find("Main Camera").GetComponent<globalvars>();
	}
}
