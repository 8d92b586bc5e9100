// The game's levels (psisplash, title, 2intro, main) as the start builds them: only the objects, scripts and
// inspector fields that those levels' scripts look up, with blank placeholders for art.
using StandIn;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder makes its level's objects from nothing; Host.LoadLevel has already removed the
/// previous level's objects before it calls Build.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Returns true for the four level names it knows and false for any other, building nothing
	/// then; Program relies on that false to record the unbuilt level and end its run.
	/// </summary>
	public static bool Build(string name)
	{
		switch (name)
		{
			// The splash level is only a camera carrying the psisplash script.
			case "psisplash": MainCamera().AddComponent<psisplash>(); return true;
			case "title": Title(); return true;
			case "2intro": Intro(); return true;
			case "main": House(); return true;
		}
		return false;
	}

	// An object that the pointer can click or hover.
	public static GameObject Thing(string name)
	{
		var thing = new GameObject(name);
		// Host.PointedAt and Physics.Raycast only report an object with an enabled Collider, so
		// this is what lets hover and click reach the object.
		thing.AddComponent<Collider>();
		return thing;
	}

	public static GameObject MainCamera()
	{
		// The name matters: the stub's Camera.main and Program both look the camera up by "Main
		// Camera".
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
		// Fill gives the script's empty art and sound fields blank placeholders; fields typed as a
		// Component or GameObject are skipped and left for the builder to set.
		Host.Fill(cam.AddComponent<titlestuff>());
		Host.Fill(cam.AddComponent<audiomanager>());
		cam.AddComponent<testcamspin>();
		new GameObject("CREDITSBG");
		new GameObject("TITLEMUTEBUTTON").AddComponent<Image>();
		new GameObject("continuebutton");
		var logo = new GameObject("titlelogo").AddComponent<titlemove>();
		logo.move2position = 0.5f;
		logo.time2move = 4;
	}

	static void Intro()
	{
		var cam = MainCamera();
		// The same globalvars instance is handed to cameramovetools below, so both scripts point
		// at one component.
		var global = cam.AddComponent<globalvars>();
		Host.Fill(cam.AddComponent<audiomanager>());
		var tools = cam.AddComponent<cameramovetools>();
		tools.cameraObject = cam;
		tools.global = global;
		var intro = Host.Fill(cam.AddComponent<introstuff>());
		intro.overTEXT = new GameObject("overTEXT");
		intro.Spotlight = new GameObject("Spotlight");
		intro.batEmitter = new GameObject("bats").AddComponent<ParticleSystem>();
		// overtext is a GUIText, a Component, which Fill skips, so it is set by hand on the script
		// Fill returns.
		Host.Fill(cam.AddComponent<pointerintro>()).overtext = new GameObject("overtext").AddComponent<GUIText>();
		new GameObject("undertext").AddComponent<GUITexture>();
		new GameObject("introtextcanvas");
		// Five marks CAM1..CAM5 spread along a line: i = 1 gives position (-8, 1, -15) and yaw
		// -60, and i = 5 gives (8, 1, 5) and yaw 60.
		for (int i = 1; i <= 5; i++)
		{
			var at = new GameObject("CAM" + i).transform;
			at.position = new Vector3(i * 4 - 12, 1, i * 5 - 20);
			at.eulerAngles = new Vector3(5, i * 30 - 90, 0);
		}
		// Each name becomes a clickable object whose position is never set here.
		foreach (var name in ("steps overright overleft door1 enterthehouse overback sidegrate tombstonefall pent1 pent2 pent3 pent4 pent5 "
			+ "overtomb1 overtomb2 overtree1 overtree2 overhouse overfloor oversky overfront overfrontleft overfrontright pot1 pot5").Split(' '))
			Thing(name);
		new GameObject("anim-sidegrate").AddComponent<Animation>();
		new GameObject("tombstone").AddComponent<Animation>();
		var tree = new GameObject("tree1").AddComponent<treerotator>();
		tree.move2position = 3;
		tree.time2move = 5;
	}

	// Where the house's camera marks stand: CAMn for n = 1..37, and the marks that the scripts move through.
	static Vector3 Mark(int n) => new Vector3(n % 6 * 5 - 12, 1 + n / 12 * 4, n * 3);

	// A clickable object in view of the camera mark CAMn.
	static GameObject At(string name, int cam)
	{
		var thing = Thing(name);
		// Puts the object 3 units past the mark on z. Mark(n) steps x through six columns with n %
		// 6 and raises y by 4 every 12 marks with integer n / 12; for cam 13 that is (-7, 5, 39),
		// so the object sits at (-7, 5, 42).
		thing.transform.position = Mark(cam) + new Vector3(0, 0, 3);
		return thing;
	}

	static GameObject In(GameObject thing, GameObject parent)
	{
		// Host.Remove also removes every object whose parent is the removed object's transform, so
		// a child made here goes when its parent is destroyed.
		thing.transform.parent = parent.transform;
		return thing;
	}

	/// <summary>
	/// Shorthand for a clickable object at a mark carrying a script of type T whose art fields Fill
	/// has given placeholders.
	/// </summary>
	static T Script<T>(string name, int cam) where T : Component, new() => Host.Fill(At(name, cam).AddComponent<T>());

	static void House()
	{
		var cam = MainCamera();
		cam.audio.clip = new AudioClip { name = "housemusic" };
		// mainovers first: its Main puts the position at 0 before globalvars loads the saved one.
		var overs = cam.AddComponent<mainovers>();
		var global = cam.AddComponent<globalvars>();
		global.dropintext = new GameObject("DROPINTEXT").AddComponent<Text>();
		// audioTape is an AudioSource, which Fill leaves alone, so the tape player is assigned
		// after Fill returns.
		Host.Fill(cam.AddComponent<audiomanager>()).audioTape = new GameObject("tapeplayer").AddComponent<AudioSource>();
		var tools = cam.AddComponent<cameramovetools>();
		tools.cameraObject = cam;
		tools.global = global;
		cam.AddComponent<timerScript>().timertextObject = new GameObject("TIMERTEXT").AddComponent<Text>();
		Host.Fill(cam.AddComponent<maininventory>()).inventoryPanel = new GameObject("INVENTORYPANEL");
		var main = cam.AddComponent<mainstuff>();
		main.batcellarEmitter = new GameObject("batscellar").AddComponent<ParticleSystem>();
		main.finalparticleEmitter = new GameObject("finalparticles").AddComponent<ParticleSystem>();
		var spotlight = new GameObject("Spotlight");
		spotlight.AddComponent<Light>();
		spotlight.AddComponent<lightflicker>();
		overs.Spotlight = spotlight;
		var pointer = Host.Fill(cam.AddComponent<pointermain>());
		pointer.overtext = new GameObject("overtext").AddComponent<Text>();
		pointer.overtextOBJECT = new GameObject("overtextpanel");

		// The screen: counters, the mute button, the buttons and the inventory's notes and items.
		foreach (var name in "orbcounter picturescounter notescounter tapescounter spherescounter crystalscounter bodiescounter".Split(' '))
			new GameObject(name).AddComponent<Text>();
		new GameObject("MUTEBUTTON").AddComponent<Image>();
		foreach (var name in ("BACKBUTTON UNDERBUTTON inventorybutton GAMEOVERPANEL NOTE1Image NOTE2Image NOTE3Image NOTE4Image NOTE5Image "
			+ "boxkey1 cogkey1 spanner1 pentagon1 note1 note2 note3 note4 note5 tape1i tape2i tape3i tape4i tape5i "
			+ "sphere1i sphere2i sphere3i sphere4i sphere5i crystal1i crystal2i crystal3i crystal4i crystal5i").Split(' '))
			Thing(name);
		var ibutton = new GameObject("ibutton");
		ibutton.AddComponent<ibutton>();
		ibutton.AddComponent<iscalebox>();

		// The camera marks.
		for (int i = 1; i <= 37; i++)
		{
			// CAM1..CAM37 stand at Mark(i) and turn 10 degrees of yaw per step, so CAM36 faces
			// 360.
			var at = new GameObject("CAM" + i).transform;
			at.position = Mark(i);
			at.eulerAngles = new Vector3(0, i * 10, 0);
		}
		// Each extra mark sits half a unit below and 1.5 ahead of the CAM it is listed with;
		// CAM29bed takes Mark(29) = (13, 9, 87) to (13, 8.5, 88.5).
		foreach (var (name, near) in new[] { ("CAMsteps", 2), ("CAMsteps2", 2), ("CAM4under", 4), ("CAM10under", 10), ("CAMcellardown", 9),
			("CAMcellarup", 17), ("CAM29bed", 29), ("CAMGAMEOVER", 23), ("BCAM1", 2), ("BCAM2", 11), ("BCAM3", 16), ("BCAM4", 31) })
			new GameObject(name).transform.position = Mark(near) + new Vector3(0, -0.5f, 1.5f);

		// The ways between the positions and what the positions show, at the position that looks at them.
		foreach (var (names, at) in new[] { ("enterhouse", 0), ("topofstairs understairs move2cam6 move2cam7 bloodentrance entranceceiling cam7back21", 1),
			("understairsback move2cam8", 2), ("backdownstairs move2cam4", 3), ("cam4back23 move2cam5 tablelanding", 4), ("cam5back24 cam5move224", 5),
			("cam6move212", 6), ("cam7move23", 7), ("cam8move29 cam8move210 cam8move211", 8), ("cam9back28 cam9move217", 9),
			("cam10back28 tablekitchen cam10move210under cam11move210 cam10move29", 10), ("cam11back28", 11), ("cam12move213 cam12move214 cam13move215", 12),
			("cam13move214", 13), ("cam14move213 cam14back212", 14), ("cam15move216", 15), ("cam17back29 cam17move218 cam17move219 cam17move220", 17),
			("cam20move221 finalbutton", 18), ("indicatorhousing", 19), ("cam21move222", 21), ("cam22move223", 22), ("cam24move225 cam24move226", 24),
			("cam25move228 cam26move230", 25), ("cam26move227", 26), ("cam28move229 mattress", 28), ("cam29move2bed", 29), ("cam30move231", 30),
			("plughole", 31), ("cam32move233 cam32move234 cam32move235", 32), ("cam27move232 cam34move235", 34), ("cam35move232", 35) })
			foreach (var name in names.Split(' ')) At(name, at);
		// These start with their collider disabled, so PointedAt passes over them while it stays
		// off.
		foreach (var (name, at) in new[] { ("doorentrance", 0), ("doorupstairs", 4), ("doorunderstairs", 2), ("door2diningroom", 6), ("doorcellar", 9),
			("targetkitchen", 11), ("targetdining", 15), ("ghost", 23), ("pentagonstonecellar", 18) })
			At(name, at).collider.enabled = false;
		foreach (var (name, at) in new[] { ("shelves1", 15), ("shelves2", 11), ("shelves3", 20), ("fireplace3d", 13), ("scurtain", 30), ("bloodwater", 31) })
			At(name, at);

		// The switches under the stairs, the clock with its shelves and the cog key, the cog locks.
		for (int i = 1; i <= 8; i++)
		{
			At("switchu" + i, 2);
			// The switch buttons are spread along x by 0.3 per index and lifted 0.2: switchbut1
			// moves 0.3 and switchbut8 moves 2.4.
			At("switchbut" + i, 2).transform.localPosition += new Vector3(i * 0.3f, 0.2f, 0);
		}
		At("hbut", 6).AddComponent<clockpuzzle>();
		foreach (var name in new[] { "mbut", "hfinger", "mfinger", "shelf1", "shelf2", "shelf3" }) At(name, 6);
		At("cogkey", 6).AddComponent<collectcogkey>();
		At("coglock1", 6);
		At("coglock2", 9);

		// The box key and the boxes with their lids: box 1 under note 2 and box 2 under sphere 2 open once those are taken.
		At("boxkey3d", 5).AddComponent<boxkeycollect>().CAMPOS = 5;
		// boxes[i - 1] is the mark of box i: box 1 at 7, box 6 at 35.
		int[] boxes = { 7, 6, 4, 28, 26, 35 };
		for (int i = 1; i <= 6; i++)
		{
			var box = At("boxmesh" + i, boxes[i - 1]);
			box.AddComponent<boxopen>().boxID = i;
			// i > 2 makes boxes 3 to 6 clickable from the start; boxes 1 and 2 and every lid begin
			// with their collider off.
			box.collider.enabled = i > 2;
			At("lid" + i, boxes[i - 1]).collider.enabled = false;
		}

		// The pentacle switches: the entrance pair, the kitchen three, the dining three.
		int[] pentacles = { 1, 1, 11, 10, 9, 14, 13, 13 };
		// The names line up with pentacles by index: i = 4 makes pentacle-kitchentable with ID 4
		// and CAM 10 at mark 10.
		var pentacleNames = "entrance1 entrance2 fridgekitchen kitchentable kitchenrug diningrug diningceiling diningceiling2".Split(' ');
		for (int i = 1; i <= 8; i++)
		{
			var pentacle = Script<pentacleswitch>("pentacle-" + pentacleNames[i - 1], pentacles[i - 1]);
			pentacle.ID = i;
			pentacle.CAM = pentacles[i - 1];
		}

		// The items to collect, each at its position.
		int[] notes = { 3, 7, 16, 28, 31 }, tapes = { 2, 10, 14, 25, 33 }, spheres = { 1, 6, 11, 29, 34 }, crystals = { 4, 12, 20, 24, 35 };
		// Index i places the four collectables numbered i at their own marks: i = 2 puts
		// notecollect2 at 7, tape2 at 10, spherecollect2 at 6 and crystalcollect2 at 12.
		for (int i = 1; i <= 5; i++)
		{
			var note = Script<notecollect>("notecollect" + i, notes[i - 1]);
			note.ID = i;
			note.CAM = notes[i - 1];
			var tape = Script<tapeCollect>("tape" + i, tapes[i - 1]);
			tape.ID = i;
			tape.sphereCAM = tapes[i - 1];
			var sphere = Script<spherecollect>("spherecollect" + i, spheres[i - 1]);
			sphere.sphereID = i;
			sphere.sphereCAM = spheres[i - 1];
			// The visible sphere becomes a child of its collector, so Host.Remove takes it away
			// with the collector; each keeps the collider At gave it.
			In(At("sphere" + i, spheres[i - 1]), sphere.gameObject);
			var crystal = Script<crystalcollect>("crystalcollect" + i, crystals[i - 1]);
			crystal.crystalID = i;
			crystal.crystalCAM = crystals[i - 1];
			In(At("crystal" + i, crystals[i - 1]), crystal.gameObject);
		}
		// sphere1 is the child made in the loop above, so it can only be looked up after that
		// loop.
		var sphere1 = GameObject.Find("sphere1");
		sphere1.AddComponent<Rigidbody>();
		sphere1.AddComponent<spheresound>();
		Script<spannercollect>("spanner3d", 30).CAMPOS = 30;
		Script<pentagoncollect>("pentagonstone1", 19).CAMPOS = 19;

		// The altar in the cellar: sphere buttons at 17 and 19, crystal buttons and the final button at 18.
		for (int i = 1; i <= 5; i++)
		{
			At("sphere" + i + "button", i <= 3 ? 17 : 19);
			// The final pieces carry a Renderer, the part Program's look reports as on or off.
			At("sphere" + i + "final", i <= 3 ? 17 : 19).AddComponent<Renderer>();
			At("crystal" + i + "button", 18);
			At("crystal" + i + "final", 18).AddComponent<Renderer>();
		}
		At("pentagonstonerender", 18).AddComponent<Renderer>();

		// Ectoplasm: the orbs (their particles a hidden prefab), the falling picture, the paintings, the hanging bodies.
		var orbParticles = new GameObject("orbparticles");
		orbParticles.AddComponent<ParticleSystem>().duration = 2;
		orbParticles.AddComponent<particledestroyer>();
		// Hidden, so Host runs none of its scripts, since Runs needs activeInHierarchy; each orb
		// gets this object as its particlePrefab.
		orbParticles.SetActive(false);
		int[] orbs = { 1, 3, 4, 8, 12, 13, 17, 24, 26, 32 };
		for (int i = 1; i <= 10; i++)
		{
			var parent = At("ORBparent" + i, orbs[i - 1]);
			// The parent's collider is off so that only the ORB inside it takes the pointer.
			parent.collider.enabled = false;
			var orb = In(At("ORB" + i, orbs[i - 1]), parent).AddComponent<orbmover>();
			orb.ID = i;
			// offset is derived from the orb's own x, so it differs per orb instead of being one
			// shared distance.
			orb.offset = orb.transform.position.x + 2;
			orb.timetomove = 3;
			orb.minDelay = 2;
			orb.maxDelay = 6;
			orb.particlePrefab = orbParticles;
		}
		// The falling picture is number 1; the loop below numbers the paintings 2 to 8.
		var picture = Script<pictures>("picture1fall", 1);
		picture.ID = 1;
		picture.CAM = 1;
		picture.gameObject.AddComponent<Animation>();
		// paintings[i - 2] is the mark of painting i: painting2 at 4, painting8 at 32.
		int[] paintings = { 4, 12, 13, 15, 24, 25, 32 };
		for (int i = 2; i <= 8; i++)
		{
			var painting = Script<paintings>("painting" + i, paintings[i - 2]);
			painting.ID = i;
			painting.CAMPOS = paintings[i - 2];
		}
		// Looked up by name after the loop; each bug particle system stands at its painting's
		// mark, 12 and 13.
		GameObject.Find("painting3").GetComponent<paintings>().bug3Particles = At("bugs3", 12).AddComponent<ParticleSystem>();
		GameObject.Find("painting4").GetComponent<paintings>().bug4Particles = At("bugs4", 13).AddComponent<ParticleSystem>();
		int[] bodies = { 16, 17, 21, 22, 34 };
		for (int i = 1; i <= 5; i++)
		{
			var body = Script<bodyhanging>("body" + i, bodies[i - 1]);
			body.BodyId = i;
			body.CAMPOS = bodies[i - 1];
		}

		// The boiler: five valves, the red bar, the oven door.
		for (int i = 1; i <= 5; i++)
		{
			// All five valves share mark 19 and differ only by ID.
			var valve = Script<valveturn>("nut" + i, 19);
			valve.ID = i;
			valve.CAMPOS = 19;
		}
		At("redbar", 19).AddComponent<boilerbar>().transform.localScale = new Vector3(1, 0.5f, 1);
		At("ovendoor", 19);

		// The attic hatch's number puzzle.
		At("clickcatcher", 26).AddComponent<numberpuzzle>();
		foreach (var name in new[] { "numcube1", "numcube2", "numcube3", "numcube4", "atticladder" }) At(name, 26);

		// Scares and props.
		foreach (var (name, at, axis, offset) in new[] { ("ratty", 10, 'x', 2f), ("ratty2", 10, 'x', 2.5f), ("ratty3", 10, 'x', 3f), ("ratty4", 4, 'z', -3f),
			("ratty5", 4, 'z', -3.5f), ("ratty6", 4, 'z', -4f), ("ratty7", 32, 'x', 2f), ("ratty8", 32, 'x', -2f) })
		{
			var rat = Script<ratmove>(name, at);
			// The axis letter sets exactly one of Xaxis and Zaxis; ratty4 to ratty6 move along z
			// by -3 to -4, the rest along x.
			rat.Xaxis = axis == 'x';
			rat.Zaxis = axis == 'z';
			rat.offset = offset;
			rat.timetomove = 1;
		}
		int[] ghosts = { 1, 4, 8, 17, 24, 11 };
		for (int i = 1; i <= 6; i++)
		{
			var ghost = Script<ghost1moveupwards>("ghost" + i, ghosts[i - 1]);
			// moveGhost raises the object locally by offset over timetomove, here 2 units in 1
			// second.
			ghost.offset = 2;
			ghost.timetomove = 1;
		}
		Script<openfridge>("door", 11).ID = 1;
		Script<headfridge>("head", 11).bloodparticleEmitter = At("bloodparticles", 11).AddComponent<ParticleSystem>();
		At("headscale", 11);
		foreach (var (name, at, x) in new[] { ("barrel1", 17, 1f), ("barrel2", 20, -1f) })
		{
			// barrel1 at 17 and barrel2 at 20 move on x by 1 and -1, each with CAMPOS set to its
			// own mark.
			var barrel = Script<barrelmove>(name, at);
			barrel.CAMPOS = at;
			barrel.moveX = true;
			barrel.movedistance = x;
			barrel.timetomove = 1;
		}
		int[] rugs = { 12, 28, 9, 33 };
		for (int i = 1; i <= 4; i++)
		{
			var rug = Script<rugmove>("rug" + i, rugs[i - 1]);
			rug.ID = i;
			rug.CAM = rugs[i - 1];
		}
		Script<booklook1>("book1", 2);
		Script<booklook2>("book2", 11);
		Script<booklook3>("book3", 16);
		Script<booklook4>("book4", 31);
		foreach (var (name, at) in new[] { ("bookfront1", 2), ("bookfront2", 11), ("bookfront3", 16), ("bookfront4", 31) }) At(name, at);

		// Scenery.
		new GameObject("orbglow").AddComponent<orbsine>();
		new GameObject("ceilingfan").AddComponent<rotator>().rotationspeed = 20;
		var mist = new GameObject("cellarmist").AddComponent<movefrom>();
		mist.move2position = -4;
		mist.time2move = 3;
		var chandelier = new GameObject("chandelier").AddComponent<shakeRandom>();
		chandelier.minDelay = 5;
		chandelier.maxDelay = 15;
		chandelier.amountx = chandelier.amountz = 0.1f;
		chandelier.time = 1;
		var pendulum = new GameObject("pendulum");
		pendulum.AddComponent<Animation>();
		var swing = pendulum.AddComponent<playfromRandom>();
		swing.animationName = "swing";
		swing.animationSpeed = 1;
		swing.randomDelay = 2;
		swing.randomRange2 = 30;
	}
}
