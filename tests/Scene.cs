// Opens the game's levels through the start's own builder (Levels.Build) and drives the host as a player would.
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	/// <summary>
	/// Fails the test when the name is not in the level, so a misspelt click cannot pass by doing
	/// nothing.
	/// </summary>
	public static void Click(string name) => Assert.True(Host.Click(name), name + " is not in the level");

	public static void Hover(string name) => Assert.True(Host.Hover(name), name + " is not in the level");

	// The level as the start builds it, with its saves in data (a fresh folder if null).
	public static globalvars Open(string level, string data = null)
	{
		// The host is reset before the build, so each test starts from its own level and save
		// folder.
		Host.Reset(level, data);
		Levels.Build(level);
		return GameObject.Find("Main Camera").GetComponent<globalvars>();
	}
}

static class House
{
	public static globalvars Open(string data = null) => Scene.Open("main", data);

	// The house after its first second, with the camera at the given position.
	public static globalvars Start(int position = 0, string data = null)
	{
		var global = Open(data);
		Host.Run(1.1f);
		// The position is set after the wait, so whatever the first second leaves it at is
		// replaced.
		global.CAMPOSITION = position;
		return global;
	}

	// Clicks name and waits for the camera to get where it goes.
	public static void Go(string name, float wait = 1.1f)
	{
		Scene.Click(name);
		Host.Run(wait);
	}

	// Opens the inventory and chooses the item in that slot, as the player does.
	public static void Choose(int slot)
	{
		Host.Press("space");
		Host.Run(0.6f);
		Host.Button("INVENTORYCLICKED", slot);
		Host.Run(0.6f);
	}

	// Clicks the item from the position that looks at it.
	public static void Take(string item, int position)
	{
		// Items count only from their position, so it is set before the click.
		Global.CAMPOSITION = position;
		Scene.Click(item);
	}

	public static GameObject Camera => GameObject.Find("Main Camera");
	public static globalvars Global => Camera.GetComponent<globalvars>();
	public static maininventory Inventory => Camera.GetComponent<maininventory>();
}
