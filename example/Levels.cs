// The game's opening levels (psisplash, title, 2intro) as the start builds them: only the objects, scripts
// and inspector fields that those levels' scripts look up, with blank placeholders for art.
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	public static bool Build(string name)
	{
		switch (name)
		{
			case "psisplash": MainCamera().AddComponent<psisplash>(); return true;
			case "title": Title(); return true;
			case "2intro": Intro(); return true;
		}
		return false;
	}

	// An object that the pointer can click or hover.
	public static GameObject Thing(string name)
	{
		var thing = new GameObject(name);
		thing.AddComponent<Collider>();
		return thing;
	}

	public static GameObject MainCamera()
	{
		var cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.transform.position = new Vector3(0, 1, -30);
		return cam;
	}

	static void Title()
	{
		var cam = MainCamera();
		cam.AddComponent<globalvars>();
		Host.Fill(cam.AddComponent<titlestuff>());
		Host.Fill(cam.AddComponent<audiomanager>());
		new GameObject("CREDITSBG");
		new GameObject("TITLEMUTEBUTTON").AddComponent<Image>();
		new GameObject("continuebutton");
	}

	static void Intro()
	{
		var cam = MainCamera();
		var global = cam.AddComponent<globalvars>();
		Host.Fill(cam.AddComponent<audiomanager>());
		var tools = cam.AddComponent<cameramovetools>();
		tools.cameraObject = cam;
		tools.global = global;
		var intro = Host.Fill(cam.AddComponent<introstuff>());
		intro.overTEXT = new GameObject("overTEXT");
		intro.Spotlight = new GameObject("Spotlight");
		intro.batEmitter = new GameObject("bats").AddComponent<ParticleSystem>();
		Host.Fill(cam.AddComponent<pointerintro>()).overtext = new GameObject("overtext").AddComponent<GUIText>();
		new GameObject("undertext").AddComponent<GUITexture>();
		new GameObject("introtextcanvas");
		for (int i = 1; i <= 5; i++)
		{
			var at = new GameObject("CAM" + i).transform;
			at.position = new Vector3(i * 4 - 12, 1, i * 5 - 20);
			at.eulerAngles = new Vector3(5, i * 30 - 90, 0);
		}
		foreach (var name in ("steps overright overleft door1 enterthehouse overback sidegrate tombstonefall pent1 pent2 pent3 pent4 pent5 "
			+ "overtomb1 overtomb2 overtree1 overtree2 overhouse overfloor oversky overfront overfrontleft overfrontright pot1 pot5").Split(' '))
			Thing(name);
		new GameObject("anim-sidegrate").AddComponent<Animation>();
		new GameObject("tombstone").AddComponent<Animation>();
	}
}
