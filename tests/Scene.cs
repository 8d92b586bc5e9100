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

static class House
{
	const string Names = "BACKBUTTON UNDERBUTTON NOTE1Image NOTE2Image NOTE3Image NOTE4Image NOTE5Image boxkey1 cogkey1 spanner1 pentagon1 "
		+ "note1 note2 note3 note4 note5 tape1i tape2i tape3i tape4i tape5i sphere1i sphere2i sphere3i sphere4i sphere5i "
		+ "crystal1i crystal2i crystal3i crystal4i crystal5i ghost GAMEOVERPANEL doorentrance doorupstairs door2diningroom doorcellar "
		+ "doorunderstairs shelves3 CAMsteps CAMsteps2 CAM4under CAM10under CAMcellardown CAMcellarup CAM29bed CAMGAMEOVER BCAM1 BCAM2 BCAM3 BCAM4";

	// The house level ("main"): the Main Camera with its scripts and inspector fields, and the objects that
	// their Main and initializeStuff look up. Saves go to data (a fresh folder if null).
	public static globalvars Open(string data = null)
	{
		Host.Reset("main", data);
		var cam = Levels.MainCamera();
		var global = cam.AddComponent<globalvars>();
		cam.With<audiomanager>().audioTape = new GameObject("tapeplayer").AddComponent<AudioSource>();
		var tools = cam.AddComponent<cameramovetools>();
		tools.cameraObject = cam;
		tools.global = global;
		cam.AddComponent<timerScript>().timertextObject = new GameObject("TIMERTEXT").AddComponent<Text>();
		cam.With<maininventory>().inventoryPanel = new GameObject("INVENTORYPANEL");
		var main = cam.AddComponent<mainstuff>();
		main.batcellarEmitter = new GameObject("batscellar").AddComponent<ParticleSystem>();
		main.finalparticleEmitter = new GameObject("finalparticles").AddComponent<ParticleSystem>();
		var spotlight = new GameObject("Spotlight");
		spotlight.AddComponent<Light>();
		spotlight.AddComponent<lightflicker>();
		cam.AddComponent<mainovers>().Spotlight = spotlight;
		global.dropintext = new GameObject("DROPINTEXT").AddComponent<Text>();
		foreach (var name in "orbcounter picturescounter notescounter tapescounter spherescounter crystalscounter bodiescounter".Split(' '))
			new GameObject(name).AddComponent<Text>();
		new GameObject("MUTEBUTTON").AddComponent<Image>();
		foreach (var name in Names.Split(' ')) Scene.Thing(name);
		for (int i = 1; i <= 5; i++)
		{
			Scene.Thing("sphere" + i + "final").AddComponent<Renderer>();
			Scene.Thing("crystal" + i + "final").AddComponent<Renderer>();
		}
		Scene.Thing("pentagonstonerender").AddComponent<Renderer>();
		for (int i = 1; i <= 37; i++)
		{
			var at = Scene.Thing("CAM" + i, i, 1, i * 2).transform;
			at.eulerAngles = new Vector3(0, i * 10, 0);
		}
		return global;
	}

	// The house after its first second, with the camera at the given position.
	public static globalvars Start(int position = 0, string data = null)
	{
		var global = Open(data);
		Host.Run(1.1f);
		global.CAMPOSITION = position;
		return global;
	}

	// The house with the attic's number puzzle, its four cubes and its ladder.
	public static globalvars Attic()
	{
		var global = Open();
		Scene.Thing("clickcatcher").With<numberpuzzle>();
		foreach (var name in new[] { "atticladder", "numcube1", "numcube2", "numcube3", "numcube4" }) Scene.Thing(name);
		Host.Run(1.1f);
		return global;
	}

	// Moves the camera through the scripts to CAMn: clicks name there and waits for the move.
	public static void Go(string name, float wait = 1.1f)
	{
		Scene.Click(name);
		Host.Run(wait);
	}

	public static GameObject Camera => GameObject.Find("Main Camera");
	public static maininventory Inventory => Camera.GetComponent<maininventory>();
}
