using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HouseTests
{
	static T Script<T>(string thing) where T : Component, new() => Scene.Thing(thing).With<T>();

	[Fact]
	public void J8_Walking_moves_between_positions_with_their_hover_texts()
	{
		var global = House.Start();
		Scene.Hover("enterhouse");
		Assert.Equal("Go inside the house?", global.description);
		House.Go("enterhouse", 2.1f);
		Assert.Equal(GameObject.Find("CAM1").transform.position, House.Camera.transform.position);
		Assert.Equal(1, ES2.Load<int>("CAMPOSITION"));
		Assert.Equal(-120, GameObject.Find("doorentrance").transform.eulerAngles.y);
		Scene.Hover("understairs");
		Assert.Equal("Look under the stairs?", global.description);
		House.Go("understairs");
		Assert.Equal(2, global.CAMPOSITION);
		Scene.Hover("move2cam8");
		Assert.Equal("This door is locked somehow?", global.description);
		House.Go("move2cam8");
		Assert.Equal(2, global.CAMPOSITION);
		House.Go("BACKBUTTON");
		Assert.Equal(1, global.CAMPOSITION);
		House.Go("topofstairs", 2.1f);
		Assert.Equal(3, global.CAMPOSITION);
		Assert.Equal(GameObject.Find("CAM3").transform.position, House.Camera.transform.position);

		global.TESTING = true;
		Host.Press("1");
		Assert.Equal(8, global.CAMPOSITION);
	}

	[Fact]
	public void J9_Inventory_opens_shows_what_was_got_and_chooses_items()
	{
		var global = House.Start();
		var inventory = House.Inventory;
		global.orbsgot = 3;
		global.boxkeygot = true;
		global.note1got = global.tape1got = global.tape2got = true;
		Scene.Click("inventorybutton");
		Host.Run(0.6f);
		Assert.True(inventory.inventoryopen);
		Assert.Equal("3", GameObject.Find("orbcounter").GetComponent<Text>().text);
		Assert.NotNull(GameObject.Find("boxkey1"));
		Assert.Null(GameObject.Find("cogkey1"));

		Host.Button("INVENTORYCLICKED", 6);
		Assert.NotNull(GameObject.Find("NOTE1Image"));
		Host.Button("INVENTORYCLICKED", 6);
		Assert.Null(GameObject.Find("NOTE1Image"));
		Host.Button("INVENTORYCLICKED", 11);
		Host.Button("INVENTORYCLICKED", 12);
		var tape = House.Camera.GetComponent<audiomanager>().audioTape;
		Assert.True(tape.isPlaying);
		Assert.Equal("taperecording2", tape.clip.name);
		Assert.Contains("sound stopped: taperecording1", Host.Log);
		Host.Button("showOVERSTUFF", 12);
		Assert.Equal("Tape 2 is playing!", global.description);

		Host.Button("INVENTORYCLICKED", 2);
		Assert.Equal(3, global.itemActive);
		Assert.False(tape.isPlaying);
		Host.Run(0.6f);
		Assert.False(inventory.inventoryopen);

		Host.Press("space");
		Host.Run(0.6f);
		Assert.True(inventory.inventoryopen);
		Assert.Equal(global.totalsecondssaved, ES2.Load<float>("totalsecondssaved"));
		Assert.True(global.totalsecondssaved > 2);
		Scene.Thing("ibutton").With<ibutton>().iOPEN();
		Host.Run(0.6f);
		Assert.False(inventory.inventoryopen);
	}

	[Fact]
	public void J10_Switch_puzzle_opens_the_door_under_the_stairs_and_it_stays_open()
	{
		var global = House.Start(2);
		foreach (var name in new[] { "switchu2", "switchu4", "switchu7", "switchu8", "switchbut2", "switchbut4", "switchbut7", "switchbut8" })
			Scene.Thing(name);
		foreach (var name in new[] { "switchu2", "switchu4", "switchu7" })
			Scene.Click(name);
		Assert.False(global.doorunderstairsopened);
		Assert.Equal(-0.2f, GameObject.Find("switchbut4").transform.localPosition.y);
		Scene.Click("switchu8");
		Assert.True(global.doorunderstairsopened);
		Assert.True(ES2.Load<bool>("doorunderstairsopened"));
		Host.Run(1.1f);
		Assert.Equal(100, GameObject.Find("doorunderstairs").transform.eulerAngles.y);
		House.Go("move2cam8");
		Assert.Equal(8, global.CAMPOSITION);

		House.Start(0, Application.persistentDataPath);
		Assert.Equal(100, GameObject.Find("doorunderstairs").transform.eulerAngles.y);
	}

	static void Turn(string button, int times)
	{
		for (int i = 0; i < times; i++) Scene.Click(button);
	}

	[Fact]
	public void J11_Clock_times_remove_the_shelves_and_free_the_cog_key()
	{
		var global = House.Open();
		Script<clockpuzzle>("clock");
		Script<collectcogkey>("cogkey");
		foreach (var name in new[] { "shelf1", "shelf2", "shelf3", "hfinger", "mfinger" }) Scene.Thing(name);
		Host.Run(1.1f);
		global.CAMPOSITION = 6;
		Turn("hbut", 6);
		Turn("mbut", 3);
		Host.Frame();
		Assert.Null(GameObject.Find("shelf1"));
		Assert.Equal(2, ES2.Load<int>("clockstate"));
		Host.Run(0.3f);
		Assert.Equal(-180, GameObject.Find("hfinger").transform.eulerAngles.z);
		Turn("hbut", 3);
		Turn("mbut", 3);
		Turn("hbut", 5);
		Turn("mbut", 3);
		Host.Frame();
		Assert.Null(GameObject.Find("shelf3"));
		Assert.Equal(4, ES2.Load<int>("clockstate"));
		Scene.Click("cogkey");
		Host.Frame();
		Assert.Null(GameObject.Find("cogkey"));
		Assert.True(ES2.Load<bool>("cogkeygot"));
	}

	[Fact]
	public void J12_Cog_locks_open_the_dining_room_and_the_cellar_with_the_cog_key()
	{
		var global = House.Start(6);
		global.cogkeygot = true;
		Host.Button("INVENTORYCLICKED", 3);
		Assert.Equal(4, global.itemActive);
		Host.Run(1);
		Scene.Click("coglock1");
		Assert.True(ES2.Load<bool>("door2diningroomopened"));
		House.Go("cam6move212");
		Assert.Equal(12, global.CAMPOSITION);
		Assert.Equal(-100, GameObject.Find("door2diningroom").transform.eulerAngles.y);

		global.CAMPOSITION = 9;
		global.itemActive = 4;
		Scene.Click("coglock2");
		Assert.True(ES2.Load<bool>("door2cellaropened"));
		Host.Run(1.1f);
		Assert.Contains("particles: batscellar", Host.Log);
		Host.Run(1);
		House.Go("cam9move217", 3.1f);
		Assert.Equal(17, global.CAMPOSITION);
	}

	[Fact]
	public void J13_Box_key_is_taken_once_and_opens_the_locked_boxes()
	{
		var global = House.Open();
		Script<boxkeycollect>("boxkey3d").CAMPOS = 7;
		Script<boxopen>("box1").boxID = 1;
		Scene.Thing("lid1");
		Host.Run(1.1f);
		global.CAMPOSITION = 7;
		Scene.Hover("boxmesh1");
		Assert.Equal("This box is locked!", global.description);
		Scene.Click("boxmesh1");
		Assert.False(global.box1done);
		Scene.Click("boxkey3d");
		Host.Frame();
		Assert.Null(GameObject.Find("boxkey3d"));
		Assert.True(ES2.Load<bool>("boxkeygot"));
		Host.Run(2);
		Host.Button("INVENTORYCLICKED", 2);
		Scene.Click("boxmesh1");
		Assert.True(global.box1done);
		Assert.False(GameObject.Find("boxmesh1").collider.enabled);
		Assert.Equal(1, global.itemActive);
		Host.Run(1.1f);
		Assert.Equal(70, GameObject.Find("lid1").transform.eulerAngles.x);

		House.Open(Application.persistentDataPath);
		Script<boxkeycollect>("boxkey3d");
		Host.Run(0.6f);
		Assert.Null(GameObject.Find("boxkey3d"));
	}

	static void Pentacle(int id, string name, int cam) { var p = Script<pentacleswitch>(name); p.ID = id; p.CAM = cam; }

	[Fact]
	public void J14_Pentacles_drop_the_sphere_and_open_the_kitchen_and_dining_secrets()
	{
		var global = House.Open();
		Pentacle(1, "pentacle-entrance1", 1);
		Pentacle(2, "pentacle-entrance2", 1);
		Pentacle(3, "pentacle-fridgekitchen", 11);
		Pentacle(4, "pentacle-kitchentable", 11);
		Pentacle(5, "pentacle-kitchenrug", 11);
		Pentacle(6, "pentacle-diningrug", 13);
		Pentacle(7, "pentacle-diningceiling", 13);
		Pentacle(8, "pentacle-diningceiling2", 13);
		Scene.Thing("sphere1").AddComponent<Rigidbody>();
		Scene.Thing("shelves1");
		Scene.Thing("shelves2");
		Scene.Thing("targetdining");
		Host.Run(1.1f);
		global.CAMPOSITION = 1;
		Scene.Click("pentacle-entrance1");
		Assert.False(GameObject.Find("sphere1").rigidbody.useGravity);
		Scene.Click("pentacle-entrance2");
		Assert.True(GameObject.Find("sphere1").rigidbody.useGravity);

		global.CAMPOSITION = 11;
		foreach (var name in new[] { "pentacle-fridgekitchen", "pentacle-kitchentable", "pentacle-kitchenrug" }) Scene.Click(name);
		Assert.True(ES2.Load<bool>("kitchensecretfound"));
		global.CAMPOSITION = 13;
		foreach (var name in new[] { "pentacle-diningrug", "pentacle-diningceiling", "pentacle-diningceiling2" }) Scene.Click(name);
		Assert.True(ES2.Load<bool>("diningsecretfound"));
		Host.Run(6.1f);
		Assert.Equal(-90, GameObject.Find("shelves2").transform.eulerAngles.z);
		Assert.Equal(-2, GameObject.Find("shelves1").transform.position.z);
		global.CAMPOSITION = 15;
		House.Go("cam15move216");
		Assert.Equal(16, global.CAMPOSITION);

		House.Open(Application.persistentDataPath);
		Pentacle(1, "pentacle-entrance1", 1);
		Scene.Thing("sphere1").AddComponent<Rigidbody>();
		Scene.Thing("shelves1");
		Scene.Thing("shelves2");
		Host.Run(0.6f);
		Assert.Equal(-2, GameObject.Find("shelves1").transform.position.z);
		Assert.Equal(-90, GameObject.Find("shelves2").transform.eulerAngles.z);
		Assert.Equal(180, GameObject.Find("pentacle-entrance1").transform.eulerAngles.z);
	}

	[Fact]
	public void J15_Collecting_takes_each_item_once_at_its_position()
	{
		var global = House.Open();
		var note = Script<notecollect>("notecollect1"); note.ID = 1; note.CAM = 5;
		var tape = Script<tapeCollect>("tape1"); tape.ID = 1; tape.sphereCAM = 5;
		var sphere = Script<spherecollect>("spherecollect3"); sphere.sphereID = 3; sphere.sphereCAM = 5;
		Script<spannercollect>("spanner3d").CAMPOS = 5;
		Script<pentagoncollect>("pentagonstone1").CAMPOS = 5;
		Host.Run(1.1f);
		global.CAMPOSITION = 5;
		foreach (var item in new[] { "notecollect1", "tape1", "sphere3", "spanner3d", "pentagonstone1" })
		{
			Scene.Click(item);
			Host.Click(item);
		}
		Host.Frame();
		Assert.Equal((1, 1, 1), (ES2.Load<int>("notesgot"), ES2.Load<int>("tapesgot"), ES2.Load<int>("spheresgot")));
		Assert.True(ES2.Load<bool>("spannergot"));
		Assert.False(global.pentagongot);
		Assert.NotNull(GameObject.Find("pentagonstone1"));
		Assert.Null(GameObject.Find("tape1"));
		Assert.Null(GameObject.Find("spherecollect3"));
		Assert.Equal("Old spanner collected!", GameObject.Find("DROPINTEXT").GetComponent<Text>().text);
		global.boileropen = true;
		Scene.Click("pentagonstone1");
		Assert.True(ES2.Load<bool>("pentagongot"));

		House.Open(Application.persistentDataPath);
		foreach (var item in new[] { "notecollect1", "tape1", "spherecollect3" }) Scene.Thing(item);
		Script<notecollect>("notes");
		Script<tapeCollect>("tapes");
		Script<spherecollect>("spheres");
		Host.Run(0.6f);
		Assert.Null(GameObject.Find("notecollect1"));
		Assert.Null(GameObject.Find("tape1"));
		Assert.Null(GameObject.Find("spherecollect3"));
	}

	[Fact]
	public void J16_Ectoplasm_samples_from_orbs_pictures_paintings_and_bodies()
	{
		var global = House.Open();
		var orb = Scene.Thing("ORB1", 5).With<orbmover>();
		orb.ID = 1; orb.offset = 9; orb.timetomove = 1; orb.minDelay = orb.maxDelay = 1;
		orb.particlePrefab = new GameObject("orbparticles");
		Scene.Thing("ORBparent1");
		var picture = Script<pictures>("picture1fall"); picture.ID = 1; picture.CAM = 4;
		GameObject.Find("picture1fall").AddComponent<Animation>();
		var painting = Script<paintings>("painting2"); painting.ID = 2; painting.CAMPOS = 4;
		Script<ghost1moveupwards>("ghost2").offset = 3;
		var body = Script<bodyhanging>("body1"); body.BodyId = 1; body.CAMPOS = 4;
		Host.Run(1.6f);
		Assert.InRange(GameObject.Find("ORB1").transform.position.x, 5.1f, 8.9f);
		Host.Run(0.6f);
		Assert.Equal(5, GameObject.Find("ORB1").transform.position.x);

		global.CAMPOSITION = 4;
		Scene.Click("painting2");
		Assert.False(global.picture2done);
		Host.Button("INVENTORYCLICKED", 1);
		Assert.Equal(2, global.itemActive);
		Host.Run(1);
		foreach (var sample in new[] { "ORB1", "picture1fall", "painting2", "painting2", "body1" })
		{
			Scene.Click(sample);
			Host.Run(0.6f);
		}
		Assert.Equal((1, 2, 1), (ES2.Load<int>("orbsgot"), ES2.Load<int>("picturesdone"), ES2.Load<int>("bodiesgot")));
		Assert.Equal(3, Host.Log.Count(l => l == "sound: camerasound"));
		Assert.Contains("animation: picture1fall fall", Host.Log);
		Assert.NotNull(GameObject.Find("orbparticles(Clone)"));
		Assert.Equal("Ectoplasmic sample taken!", GameObject.Find("DROPINTEXT").GetComponent<Text>().text);
		Assert.Null(GameObject.Find("ORB1"));
		Host.Run(0.5f);
		Assert.Equal(3, GameObject.Find("ghost2").transform.position.y);
		Assert.Equal(29, global.redfade);
		Assert.Equal((Color)new Color32(29, 36, 47, 255), RenderSettings.ambientLight);
	}

	static void Valves(string data = null)
	{
		House.Open(data);
		for (int i = 1; i <= 5; i++)
		{
			var valve = Script<valveturn>("nut" + i);
			valve.ID = i;
			valve.CAMPOS = 20;
		}
		Scene.Thing("redbar");
		Scene.Thing("ovendoor");
		Host.Run(1.1f);
	}

	[Fact]
	public void J17_Valves_turned_with_the_spanner_count_down_and_open_the_boiler()
	{
		Valves();
		var global = House.Camera.GetComponent<globalvars>();
		global.CAMPOSITION = 20;
		global.spannergot = true;
		Scene.Hover("nut1");
		Assert.Equal("A valve!", global.description);
		for (int i = 1; i <= 5; i++)
		{
			Host.Button("INVENTORYCLICKED", 4);
			Assert.Equal(5, global.itemActive);
			Host.Run(0.6f);
			Scene.Click("nut" + i);
			Assert.Equal(5 - i, ES2.Load<int>("valves2do"));
		}
		Host.Run(2.1f);
		Assert.Equal(0, GameObject.Find("redbar").transform.localScale.y, 3);
		Assert.True(ES2.Load<bool>("boileropen"));
		Assert.Equal(-90, GameObject.Find("ovendoor").transform.eulerAngles.y);
		Assert.Equal(90, GameObject.Find("nut5").transform.eulerAngles.x);

		Valves(Application.persistentDataPath);
		Assert.Equal(-90, GameObject.Find("ovendoor").transform.eulerAngles.y);
		Assert.Equal(90, GameObject.Find("nut3").transform.eulerAngles.x);
	}

	[Fact]
	public void J18_Attic_codes_raise_the_phase_and_lower_the_ladder()
	{
		var global = House.Attic();
		global.CAMPOSITION = 26;
		var codes = new[] { ("numcube1 numcube1 numcube1 numcube4 numcube4 numcube4", -5), ("numcube2 numcube3 numcube4", -10),
			("numcube2 numcube3 numcube4", -15), ("numcube3 numcube4", -70) };
		for (int phase = 0; phase < 4; phase++)
		{
			foreach (var cube in codes[phase].Item1.Split(' '))
			{
				Scene.Click(cube);
				Host.Run(0.3f);
			}
			Assert.Equal(phase + 1, ES2.Load<int>("atticphase"));
			Host.Run(2);
			Assert.Equal(codes[phase].Item2, GameObject.Find("atticladder").transform.eulerAngles.x);
		}
		var rats = new[] { "ratty7", "ratty8" }.Select(n => Script<ratmove>(n)).ToArray();
		foreach (var rat in rats) { rat.Xaxis = true; rat.offset = 2; rat.timetomove = 1; }
		House.Go("cam26move227", 3.6f);
		Assert.Equal(32, global.CAMPOSITION);
		Assert.Equal(GameObject.Find("CAM32").transform.position, House.Camera.transform.position);
		Assert.Equal(2, Host.Log.Count(l => l == "sound: ratsound"));
		Assert.Null(GameObject.Find("ratty7"));
	}

	static void Place(int slot, int position, string button)
	{
		Host.Button("INVENTORYCLICKED", slot);
		Host.Run(0.6f);
		House.Camera.GetComponent<globalvars>().CAMPOSITION = position;
		Scene.Click(button);
	}

	[Fact]
	public void J19_Altar_takes_spheres_crystals_and_the_stone_and_the_final_button_opens_the_shelves()
	{
		var global = House.Start(17);
		global.sphere1got = global.sphere2got = global.sphere3got = global.sphere4got = global.sphere5got = true;
		global.crystal1got = global.crystal2got = global.crystal3got = global.crystal4got = global.crystal5got = true;
		global.pentagongot = true;
		Scene.Thing("pentagonstonecellar");
		Assert.False(GameObject.Find("sphere1final").renderer.enabled);
		for (int i = 1; i <= 5; i++)
		{
			Place(15 + i, i <= 3 ? 17 : 19, "sphere" + i + "button");
			Place(20 + i, 18, "crystal" + i + "button");
		}
		Assert.Equal((5, 5), (ES2.Load<int>("spheresused"), ES2.Load<int>("crystalsused")));
		Assert.True(ES2.Load<bool>("sphere4placed") && ES2.Load<bool>("crystal5used"));
		Assert.True(GameObject.Find("sphere5final").renderer.enabled);
		Scene.Click("finalbutton");
		Assert.False(global.pentagoninplace);
		Place(5, 18, "finalbutton");
		Assert.True(ES2.Load<bool>("pentagoninplace"));
		Assert.True(GameObject.Find("pentagonstonerender").renderer.enabled);
		Scene.Click("finalbutton");
		Assert.True(ES2.Load<bool>("finalbuttonpressed"));
		Assert.Contains("particles: finalparticles", Host.Log);
		Assert.Equal(Color.red, RenderSettings.ambientLight);
		Assert.True(global.spotlightflickeron);
		Host.Run(1.1f);
		Assert.Equal(2.5f, GameObject.Find("shelves3").transform.position.z);
	}

	[Fact]
	public void J20_Ending_scares_then_shows_the_game_over_page_and_its_button_leaves()
	{
		var global = House.Start(23);
		Scene.Thing("inventorybutton");
		Scene.Click("cam22move223");
		Assert.Equal(-1, global.CAMPOSITION);
		Assert.NotNull(GameObject.Find("ghost"));
		Assert.Null(GameObject.Find("TIMERTEXT"));
		Assert.Null(GameObject.Find("inventorybutton"));
		Host.Run(1.1f);
		Assert.Equal(Color.black, RenderSettings.ambientLight);
		Host.Run(15);
		Assert.Contains("sound: scaresound", Host.Log);
		Host.Run(3);
		Assert.Equal(0, GameObject.Find("Spotlight").light.intensity);
		Assert.Null(GameObject.Find("GAMEOVERPANEL"));
		Host.Run(5.1f);
		Assert.NotNull(GameObject.Find("GAMEOVERPANEL"));
		Assert.False(House.Camera.GetComponent<timerScript>().timeron);
		Assert.Contains(Host.Log, l => l.StartsWith("page: kongregate.stats.submit(Timetocomplete, "));
		Host.Run(0.6f);
		Assert.True(House.Inventory.inventoryopen);
		Host.Button("GAMEOVERSTUFF");
		Assert.Equal("psisplash", Application.loadedLevelName);

		global = House.Start();
		global.orbsgot = 10; global.picturesdone = 8; global.notesgot = 5; global.tapesgot = 5; global.bodiesgot = 5;
		Host.Button("GAMEOVERSTUFF");
		Assert.Equal("epilogue", Application.loadedLevelName);
		Assert.False(ES2.Load<bool>("gameActive"));
	}

	[Fact]
	public void J21_Rats_run_and_ghosts_rise_when_their_spots_are_first_seen()
	{
		var global = House.Start(3);
		foreach (var name in new[] { "ratty4", "ratty5", "ratty6" })
		{
			var rat = Script<ratmove>(name);
			rat.Zaxis = true; rat.offset = -1; rat.timetomove = 1;
		}
		Script<ghost1moveupwards>("ghost1").offset = 2;
		Scene.Hover("move2cam4");
		Assert.Equal("Walk along the landing?", global.description);
		Host.Run(0.9f);
		Assert.InRange(GameObject.Find("ratty4").transform.position.z, -0.99f, -0.5f);
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("ratty6"));
		global.CAMPOSITION = 1;
		Scene.Hover("bloodentrance");
		Assert.Equal("Fresh blood stains!", global.description);
		Host.Run(1.1f);
		Assert.Equal(2, GameObject.Find("ghost1").transform.position.y);
		Assert.True(global.ghost1moved);
	}

	[Fact]
	public void J21_Bathroom_kitchen_and_fireplace_props_react_to_clicks()
	{
		var global = House.Start(30);
		foreach (var name in new[] { "scurtain", "bloodwater", "fireplace3d", "headscale" }) Scene.Thing(name);
		Script<openfridge>("fridge").ID = 1;
		Script<headfridge>("head").bloodparticleEmitter = new GameObject("blood").AddComponent<ParticleSystem>();
		House.Go("scurtain", 15.6f);
		Assert.Equal(0.1f, GameObject.Find("scurtain").transform.localScale.x, 3);
		Assert.Contains("sound: openshowercurtain", Host.Log);
		Host.Run(2.5f);
		Assert.Equal(30, global.CAMPOSITION);
		global.CAMPOSITION = 31;
		House.Go("plughole", 6.1f);
		Assert.True(global.bathempty);
		Assert.Equal(0.2f, GameObject.Find("bloodwater").transform.localScale.y, 3);
		global.CAMPOSITION = 13;
		House.Go("fireplace3d", 4.1f);
		Assert.Equal(1.2f, GameObject.Find("fireplace3d").transform.position.z, 3);

		global.CAMPOSITION = 11;
		House.Go("door");
		Assert.True(global.fridge1open);
		Assert.Equal(110, GameObject.Find("door").transform.eulerAngles.y);
		Scene.Hover("head");
		Assert.Equal("A decapitated head!", global.description);
		for (int i = 0; i < 49; i++) Host.Click("head");
		Assert.Equal("I think it's gonna blow!", global.description);
		Assert.NotNull(GameObject.Find("headscale"));
		Host.Click("head");
		Assert.Null(GameObject.Find("headscale"));
		Assert.Contains("sound: headexplode", Host.Log);
		Assert.Contains("particles: blood", Host.Log);
	}

	[Fact]
	public void J21_Barrels_rugs_books_and_lights_move_and_go_back()
	{
		var global = House.Start(2);
		var barrel = Script<barrelmove>("barrel");
		barrel.CAMPOS = 2; barrel.moveY = true; barrel.movedistance = 1; barrel.timetomove = 1;
		var rug = Script<rugmove>("rug1"); rug.ID = 1; rug.CAM = 2;
		Script<booklook1>("book1");
		Scene.Thing("bookfront1");
		Host.Frame();
		Scene.Hover("barrel");
		Assert.Equal("A wooden barrel!", global.description);
		Scene.Click("barrel");
		Scene.Click("rug1");
		Scene.Hover("rug1");
		Assert.Equal("Rug moved already!", global.description);
		Host.Run(1.1f);
		Assert.Equal(1, GameObject.Find("barrel").transform.position.y);
		Assert.Equal(-1.5f, GameObject.Find("rug1").transform.position.x);

		House.Go("book1");
		Assert.Equal(-1, global.CAMPOSITION);
		Assert.Equal(GameObject.Find("BCAM1").transform.position, House.Camera.transform.position);
		House.Go("book1");
		Assert.Equal(0.5f, GameObject.Find("bookfront1").transform.eulerAngles.z);
		Assert.Equal("You opened a book!", GameObject.Find("DROPINTEXT").GetComponent<Text>().text);
		House.Go("BACKBUTTON");
		Assert.Equal(2, global.CAMPOSITION);
		Assert.Equal(GameObject.Find("CAM2").transform.position, House.Camera.transform.position);

		var light = GameObject.Find("Spotlight").light;
		global.spotlightFlicker(1);
		Assert.Contains(2f, Enumerable.Range(0, 30).Select(_ => { Host.Frame(); return light.intensity; }).ToList());
		Host.Run(0.6f);
		Assert.Equal(1, light.intensity);
	}
}
