using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HouseTests
{
	/// <summary>
	/// Dereferences the Find result directly, so it throws if the object is gone; removal is
	/// checked with GameObject.Find and Assert.Null instead.
	/// </summary>
	static Vector3 At(string name) => GameObject.Find(name).transform.position;
	/// <summary>
	/// Reads the on-screen text of the DROPINTEXT object, where the item and book messages are
	/// asserted.
	/// </summary>
	static string Message => GameObject.Find("DROPINTEXT").GetComponent<Text>().text;

	[Fact]
	public void Walking_moves_between_positions_with_their_hover_texts()
	{
		var global = House.Start();
		Scene.Hover("enterhouse");
		Assert.Equal("Go inside the house?", global.description);
		// After the walk the camera must sit exactly on CAM1 and position 1 must already be saved.
		// The entrance door must also have swung to -120 degrees.
		House.Go("enterhouse", 2.1f);
		Assert.Equal(At("CAM1"), House.Camera.transform.position);
		Assert.Equal(1, ES2.Load<int>("CAMPOSITION"));
		Assert.Equal(-120, GameObject.Find("doorentrance").transform.eulerAngles.y);
		Scene.Hover("understairs");
		Assert.Equal("Look under the stairs?", global.description);
		House.Go("understairs");
		Assert.Equal(2, global.CAMPOSITION);
		// The locked door still shows its hover text, but going there leaves the player at
		// position 2.
		Scene.Hover("move2cam8");
		Assert.Equal("This door is locked somehow?", global.description);
		House.Go("move2cam8");
		Assert.Equal(2, global.CAMPOSITION);
		House.Go("BACKBUTTON");
		Assert.Equal(1, global.CAMPOSITION);
		Scene.Click("topofstairs");
		Scene.Click("move2cam4");
		// Run(2.1f) steps while Time.time + 1/64 stays within the end, which is 134 frames here
		// because 2.1 × 64 = 134.4.
		Host.Run(2.1f);
		Assert.Equal(3, global.CAMPOSITION);
		Assert.Equal(At("CAM3"), House.Camera.transform.position);
		// After space is pressed, clicking move2cam4 again no longer changes position 3.
		Host.Press("space");
		Host.Run(0.6f);
		Scene.Click("move2cam4");
		Assert.Equal(3, global.CAMPOSITION);

		// With TESTING set, the key 1 jumps straight to position 8.
		global.TESTING = true;
		Host.Press("1");
		Assert.Equal(8, global.CAMPOSITION);
	}

	[Fact]
	public void Inventory_opens_shows_what_was_got_and_chooses_items()
	{
		var global = House.Start(1);
		var inventory = House.Inventory;
		House.Take("sphere1", 1);
		House.Take("notecollect1", 3);
		House.Take("tape1", 2);
		House.Take("tape2", 10);
		Host.Run(1);
		Scene.Click("inventorybutton");
		Host.Run(0.6f);
		Assert.True(inventory.inventoryopen);
		// Counters show one sphere (sphere1) and two tapes (tape1 and tape2) after the takes
		// above.
		Assert.Equal(("1", "2"), (GameObject.Find("spherescounter").GetComponent<Text>().text, GameObject.Find("tapescounter").GetComponent<Text>().text));
		Assert.NotNull(GameObject.Find("sphere1i"));
		Assert.Null(GameObject.Find("boxkey1"));

		// Item 6 toggles the note image: the first call shows NOTE1Image and the second removes
		// it.
		Host.Button("INVENTORYCLICKED", 6);
		Assert.NotNull(GameObject.Find("NOTE1Image"));
		Host.Button("INVENTORYCLICKED", 6);
		Assert.Null(GameObject.Find("NOTE1Image"));
		// Choosing tape 12 after tape 11 must log the first recording stopping and leave
		// taperecording2 playing.
		Host.Button("INVENTORYCLICKED", 11);
		Host.Button("INVENTORYCLICKED", 12);
		var tape = House.Camera.GetComponent<audiomanager>().audioTape;
		Assert.True(tape.isPlaying);
		Assert.Equal("taperecording2", tape.clip.name);
		Assert.Contains("sound stopped: taperecording1", Host.Log);
		Host.Button("showOVERSTUFF", 12);
		Assert.Equal("Tape 2 is playing!", global.description);

		// Choosing item 16 makes it the active item and stops the tape. The inventory is closed
		// 0.6 s later.
		Host.Button("INVENTORYCLICKED", 16);
		Assert.Equal(16, global.itemActive);
		Assert.False(tape.isPlaying);
		Host.Run(0.6f);
		Assert.False(inventory.inventoryopen);
		// Closing saves the play time. More than one second of host clock has passed since Start,
		// so the saved value exceeds 1.
		Assert.Equal(global.totalsecondssaved, ES2.Load<float>("totalsecondssaved"));
		Assert.True(global.totalsecondssaved > 1);
		Host.Button("iOPEN");
		Host.Run(0.6f);
		Assert.True(inventory.inventoryopen);
	}

	[Fact]
	public void Switch_puzzle_opens_the_door_under_the_stairs_and_it_stays_open()
	{
		var global = House.Start();
		House.Go("enterhouse", 2.1f);
		House.Go("understairs");
		foreach (var name in new[] { "switchu2", "switchu4", "switchu7" })
			Scene.Click(name);
		// No object is named "", so Host.Point clears the pointer and this frame releases the
		// mouse on nothing; the door stays shut with only three switches set.
		Host.Click("");
		Assert.False(global.doorunderstairsopened);
		// Switch 4 was pressed and stays down at -0.2 on its local y.
		Assert.Equal(-0.2f, GameObject.Find("switchbut4").transform.localPosition.y);
		Scene.Click("switchu8");
		Assert.True(global.doorunderstairsopened);
		Assert.True(ES2.Load<bool>("doorunderstairsopened"));
		Host.Run(1.1f);
		Assert.Equal(100, GameObject.Find("doorunderstairs").transform.eulerAngles.y);
		House.Go("move2cam8");
		Assert.Equal(8, global.CAMPOSITION);

		// The reload uses the same save folder, so the door must be at 100 degrees as soon as the
		// level loads, without replaying the puzzle.
		House.Start(0, Application.persistentDataPath);
		Assert.Equal(100, GameObject.Find("doorunderstairs").transform.eulerAngles.y);
	}

	static void Turn(string button, int times)
	{
		for (int i = 0; i < times; i++) Scene.Click(button);
	}

	[Fact]
	public void Clock_times_remove_the_shelves_and_free_the_cog_key()
	{
		var global = House.Start();
		House.Go("enterhouse", 2.1f);
		House.Go("move2cam6");
		// Six hour clicks and three minute clicks set the first clock time, which removes shelf1
		// and saves clockstate 2. The second time below (3+5 hour, 3+3 minute clicks) removes
		// shelf3 and saves clockstate 4.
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
	public void Cog_locks_open_the_dining_room_and_the_cellar_with_the_cog_key()
	{
		var global = House.Start(6);
		global.cogkeygot = true;
		// The key flag is set directly instead of collected. Inventory choice 3 must make item 4
		// active.
		House.Choose(3);
		Assert.Equal(4, global.itemActive);
		Scene.Click("coglock1");
		Assert.True(ES2.Load<bool>("door2diningroomopened"));
		House.Go("cam6move212");
		Assert.Equal(12, global.CAMPOSITION);
		Assert.Equal(-100, GameObject.Find("door2diningroom").transform.eulerAngles.y);

		// Setting CAMPOSITION moves the player to position 9 without any camera walk.
		global.CAMPOSITION = 9;
		House.Choose(3);
		Scene.Click("coglock2");
		Assert.True(ES2.Load<bool>("door2cellaropened"));
		Host.Run(1.1f);
		// The bats particles are logged within 1.1 s of the cellar lock opening.
		Assert.Contains("particles: batscellar", Host.Log);
		Host.Run(1);
		House.Go("cam9move217", 3.1f);
		Assert.Equal(17, global.CAMPOSITION);
		Assert.Equal(At("CAM17"), House.Camera.transform.position);
	}

	[Fact]
	public void Box_key_is_taken_once_and_opens_the_locked_boxes()
	{
		var global = House.Start(28);
		Scene.Hover("boxmesh4");
		Assert.Equal("This box is locked!", global.description);
		House.Take("boxkey3d", 5);
		Host.Frame();
		Assert.Null(GameObject.Find("boxkey3d"));
		Assert.True(ES2.Load<bool>("boxkeygot"));
		House.Choose(2);
		// Opening box 4 with the box key marks it done and drops the active item back to 1. The
		// lid then reaches 70 degrees on x.
		House.Take("boxmesh4", 28);
		Assert.True(global.box4done);
		Assert.Equal(1, global.itemActive);
		Host.Run(1.1f);
		Assert.Equal(70, GameObject.Find("lid4").transform.eulerAngles.x);
		Scene.Hover("boxmesh4");
		Assert.Equal("Box is empty!", global.description);

		House.Choose(2);
		// Box 1 stays shut on the first take; it only opens on a click after notecollect2 is
		// taken, and then its collider is disabled.
		House.Take("boxmesh1", 7);
		Assert.False(global.box1done);
		House.Take("notecollect2", 7);
		Scene.Click("boxmesh1");
		Assert.True(global.box1done);
		Assert.False(GameObject.Find("boxmesh1").collider.enabled);

		// Reopening with the same save folder must not bring the taken box key back.
		House.Open(Application.persistentDataPath);
		Host.Run(0.6f);
		Assert.Null(GameObject.Find("boxkey3d"));
	}

	[Fact]
	public void Pentacles_drop_the_sphere_and_open_the_kitchen_and_dining_secrets()
	{
		var global = House.Start();
		var (shelves1, shelves2) = (At("shelves1"), GameObject.Find("shelves2").transform.eulerAngles);
		// One entrance pentacle is not enough: sphere1 only gets gravity after the second.
		House.Take("pentacle-entrance1", 1);
		Assert.False(GameObject.Find("sphere1").rigidbody.useGravity);
		House.Take("pentacle-entrance2", 1);
		Assert.True(GameObject.Find("sphere1").rigidbody.useGravity);

		foreach (var (name, position) in new[] { ("pentacle-fridgekitchen", 11), ("pentacle-kitchentable", 10), ("pentacle-kitchenrug", 9) })
			House.Take(name, position);
		Assert.True(ES2.Load<bool>("kitchensecretfound"));
		Host.Run(6.1f);
		foreach (var (name, position) in new[] { ("pentacle-diningceiling", 13), ("pentacle-diningceiling2", 13), ("pentacle-diningrug", 14) })
			House.Take(name, position);
		Assert.True(ES2.Load<bool>("diningsecretfound"));
		Host.Run(6.1f);
		// After each secret's 6.1 s, shelves2 must have turned -90 degrees on z and shelves1 moved
		// -2 on z from the values recorded at start.
		Assert.Equal(shelves2.z - 90, GameObject.Find("shelves2").transform.eulerAngles.z);
		Assert.Equal(shelves1.z - 2, At("shelves1").z);
		global.CAMPOSITION = 15;
		House.Go("cam15move216");
		Assert.Equal(16, global.CAMPOSITION);

		// After the reload, the shelves and the flipped pentacles (180 degrees on z) must come
		// back from the saves alone.
		House.Start(0, Application.persistentDataPath);
		Assert.Equal(shelves1.z - 2, At("shelves1").z);
		Assert.Equal(shelves2.z - 90, GameObject.Find("shelves2").transform.eulerAngles.z);
		Assert.Equal(180, GameObject.Find("pentacle-entrance1").transform.eulerAngles.z);
		Assert.Equal(180, GameObject.Find("pentacle-diningceiling2").transform.eulerAngles.z);
	}

	[Fact]
	public void Collecting_takes_each_item_once_at_its_position()
	{
		var global = House.Start();
		// Each item is taken and then clicked once more. All counts stay at 1, so a repeated click
		// never counts twice.
		foreach (var (item, position) in new[] { ("notecollect1", 3), ("tape1", 2), ("sphere3", 11), ("crystal2", 12), ("spanner3d", 30), ("pentagonstone1", 19) })
		{
			House.Take(item, position);
			Host.Click(item);
		}
		Host.Frame();
		Assert.Equal((1, 1, 1, 1), (ES2.Load<int>("notesgot"), ES2.Load<int>("tapesgot"), ES2.Load<int>("spheresgot"), ES2.Load<int>("crystalsgot")));
		Assert.True(ES2.Load<bool>("spannergot") && ES2.Load<bool>("crystal2got"));
		// The pentagon stone is not collected while the boiler is shut; it is only taken after
		// boileropen is set.
		Assert.False(global.pentagongot);
		Assert.NotNull(GameObject.Find("pentagonstone1"));
		Assert.Null(GameObject.Find("tape1"));
		Assert.Null(GameObject.Find("sphere3"));
		Assert.Null(GameObject.Find("crystal2"));
		Assert.Equal("Old spanner collected!", Message);
		global.boileropen = true;
		Scene.Click("pentagonstone1");
		Assert.True(ES2.Load<bool>("pentagongot"));
		Assert.Equal("Pentagon centre stone collected!", Message);

		House.Start(0, Application.persistentDataPath);
		foreach (var item in new[] { "notecollect1", "tape1", "spherecollect3", "sphere3", "crystalcollect2", "crystal2", "spanner3d", "pentagonstone1" })
			Assert.Null(GameObject.Find(item));
		// crystal1 was never taken, so it must survive the reload while every collected item is
		// gone.
		Assert.NotNull(GameObject.Find("crystal1"));
	}

	[Fact]
	public void Ectoplasm_samples_from_orbs_pictures_paintings_and_bodies()
	{
		var global = House.Open();
		var orb = GameObject.Find("ORB2").GetComponent<orbmover>();
		var (start, ghost) = (At("ORB2").x, At("ghost2").y);
		// Steps frame by frame, at most maxDelay × 64 + 1 frames (64 frames per second), until the
		// orb leaves its start x. The first move must be between 0.001 and 0.1.
		for (int i = 0; i <= orb.maxDelay * 64 && At("ORB2").x == start; i++) Host.Frame();
		Assert.InRange(At("ORB2").x, start + 0.001f, start + 0.1f);
		Host.Run(orb.timetomove + 0.1f);
		// After timetomove plus 0.1 s the orb must be exactly back at its start.
		Assert.Equal(start, At("ORB2").x);

		// This take happens before the camera item is chosen, so painting2 is not marked done.
		House.Take("painting2", 4);
		Assert.False(global.picture2done);
		House.Choose(1);
		Assert.Equal(2, global.itemActive);
		foreach (var (sample, position) in new[] { ("painting3", 12), ("picture1fall", 1), ("painting2", 4), ("painting2", 4), ("body1", 16), ("ORB2", 3) })
		{
			House.Take(sample, position);
			Host.Run(0.6f);
		}
		// painting2 is sampled twice, yet picturesdone is 3. The three pictures are painting3,
		// picture1fall and painting2.
		Assert.Equal((1, 3, 1), (ES2.Load<int>("orbsgot"), ES2.Load<int>("picturesdone"), ES2.Load<int>("bodiesgot")));
		Assert.Equal(4, Host.Log.Count(l => l == "sound: camerasound"));
		Assert.Contains("animation: picture1fall fall", Host.Log);
		Assert.NotNull(GameObject.Find("orbparticles(Clone)"));
		Assert.Equal("Orb dissipated - trapped spirits released!", Message);
		Assert.Null(GameObject.Find("ORB2"));
		Assert.Null(GameObject.Find("ORBparent2"));
		Host.Run(0.5f);
		Assert.Equal(ghost + 2, At("ghost2").y);
		// redfade 29 matches the red part of the ambient colour Color32(29, 36, 47).
		Assert.Equal(29, global.redfade);
		Assert.Equal((Color)new Color32(29, 36, 47, 255), RenderSettings.ambientLight);
		Host.Run(2);
		Assert.Null(GameObject.Find("orbparticles(Clone)"));
		Host.Run(2.2f);
		Assert.Null(GameObject.Find("bugs3"));
	}

	[Fact]
	public void Valves_turned_with_the_spanner_count_down_and_open_the_boiler()
	{
		var global = House.Start(19);
		global.spannergot = true;
		Scene.Hover("nut1");
		Assert.Equal("A valve!", global.description);
		// Each round chooses the spanner (choice 4 gives item 5) and clicks one nut, so valves2do
		// counts down 4, 3, 2, 1, 0.
		for (int i = 1; i <= 5; i++)
		{
			House.Choose(4);
			Assert.Equal(5, global.itemActive);
			Scene.Click("nut" + i);
			Assert.Equal(5 - i, ES2.Load<int>("valves2do"));
		}
		Host.Run(0.1f);
		Assert.Equal(1, global.itemMode);
		Host.Run(2.1f);
		// The red bar's y scale is compared to 0 at 3 decimal places.
		Assert.Equal(0, GameObject.Find("redbar").transform.localScale.y, 3);
		Assert.True(ES2.Load<bool>("boileropen"));
		Assert.Equal(-90, GameObject.Find("ovendoor").transform.eulerAngles.y);
		Assert.Equal(90, GameObject.Find("nut5").transform.eulerAngles.x);
		Scene.Hover("indicatorhousing");
		Assert.Equal("All valves done!", global.description);

		// After the reload, the open oven door and a turned nut must come back from the saves.
		House.Start(0, Application.persistentDataPath);
		Assert.Equal(-90, GameObject.Find("ovendoor").transform.eulerAngles.y);
		Assert.Equal(90, GameObject.Find("nut3").transform.eulerAngles.x);
	}

	[Fact]
	public void Attic_codes_raise_the_phase_and_lower_the_ladder()
	{
		var global = House.Start(26);
		var codes = new[] { ("numcube1 numcube1 numcube1 numcube4 numcube4 numcube4", -5), ("numcube2 numcube3 numcube4", -10),
			("numcube2 numcube3 numcube4", -15), ("numcube3 numcube4", -70) };
		// Each phase clicks its cube code with 0.3 s between clicks, then saves atticphase 1 to 4.
		// The ladder goes to -5, -10, -15 and finally -70 degrees.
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
		House.Go("cam26move227", 3.6f);
		Assert.Equal(32, global.CAMPOSITION);
		Assert.Equal(At("CAM32"), House.Camera.transform.position);
		// The rat sound must be logged exactly twice during the attic climb.
		Assert.Equal(2, Host.Log.Count(l => l == "sound: ratsound"));
		Assert.Null(GameObject.Find("ratty7"));
	}

	[Fact]
	public void Altar_takes_spheres_crystals_and_the_stone_and_the_final_button_opens_the_shelves()
	{
		var global = House.Start();
		// Sphere i is taken at position spheres[i-1] and crystal i at crystals[i-1]. For example,
		// sphere 4 is taken at 29 and crystal 4 at 24.
		int[] spheres = { 1, 6, 11, 29, 34 }, crystals = { 4, 12, 20, 24, 35 };
		for (int i = 1; i <= 5; i++)
		{
			House.Take("sphere" + i, spheres[i - 1]);
			House.Take("crystal" + i, crystals[i - 1]);
		}
		global.boileropen = true;
		House.Take("pentagonstone1", 19);
		var shelves = At("shelves3").z;
		Assert.False(GameObject.Find("sphere1final").renderer.enabled);
		for (int i = 1; i <= 5; i++)
		{
			// Choice 15 + i selects sphere i and 20 + i selects crystal i. Sphere buttons 1 to 3
			// are at position 17 and 4 to 5 at 19.
			House.Choose(15 + i);
			House.Take("sphere" + i + "button", i <= 3 ? 17 : 19);
			House.Choose(20 + i);
			House.Take("crystal" + i + "button", 18);
		}
		Assert.Equal((5, 5), (ES2.Load<int>("spheresused"), ES2.Load<int>("crystalsused")));
		Assert.True(ES2.Load<bool>("sphere4placed") && ES2.Load<bool>("crystal5used"));
		Assert.True(GameObject.Find("sphere5final").renderer.enabled);
		House.Go("cam20move221");
		Assert.Equal(18, global.CAMPOSITION);
		// The first press, without the stone chosen, places nothing. The press after Choose(5)
		// places the stone, and the third press starts the finale.
		Scene.Click("finalbutton");
		Assert.False(global.pentagoninplace);
		House.Choose(5);
		Scene.Click("finalbutton");
		Assert.True(ES2.Load<bool>("pentagoninplace"));
		Assert.True(GameObject.Find("pentagonstonerender").renderer.enabled);
		Scene.Click("finalbutton");
		Assert.True(ES2.Load<bool>("finalbuttonpressed"));
		Assert.Contains("particles: finalparticles", Host.Log);
		Assert.Equal(Color.red, RenderSettings.ambientLight);
		Assert.True(global.spotlightflickeron);
		Host.Run(3.1f);
		Assert.Equal(shelves + 2.5f, At("shelves3").z);
		// Before the finale this move ended at 18; after the shelves open it reaches 21.
		House.Go("cam20move221");
		Assert.Equal(21, global.CAMPOSITION);
	}

	[Fact]
	public void Ending_scares_then_shows_the_game_over_page_and_its_button_leaves()
	{
		var global = House.Start(23);
		Scene.Click("cam22move223");
		// The ending puts CAMPOSITION at -1 and removes the timer text and inventory button.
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
		// The game over page must have sent the completion time to the page log.
		Assert.Contains(Host.Log, l => l.StartsWith("page: kongregate.stats.submit(Timetocomplete, "));
		Host.Run(0.6f);
		Assert.True(House.Inventory.inventoryopen);
		Host.Button("GAMEOVERSTUFF");
		Assert.Equal("psisplash", Application.loadedLevelName);

		// With full counts (10 orbs, 8 pictures, 5 each of notes, tapes and bodies), the same
		// button loads epilogue instead of psisplash. It also saves gameActive false.
		global = House.Start();
		global.orbsgot = 10; global.picturesdone = 8; global.notesgot = 5; global.tapesgot = 5; global.bodiesgot = 5;
		Host.Button("GAMEOVERSTUFF");
		Assert.Equal("epilogue", Application.loadedLevelName);
		Assert.False(ES2.Load<bool>("gameActive"));
	}

	[Fact]
	public void Rats_run_and_ghosts_rise_when_their_spots_are_first_seen()
	{
		var global = House.Start(3);
		var rat = At("ratty4").z;
		Scene.Hover("move2cam4");
		Assert.Equal("Walk along the landing?", global.description);
		// After 0.9 s the rat must have moved between 1.5 and 2.99 toward lower z.
		Host.Run(0.9f);
		Assert.InRange(At("ratty4").z, rat - 2.99f, rat - 1.5f);
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("ratty6"));
		// Back at position 1, seeing the blood stains raises ghost1 by 2 within 1.1 s and sets
		// ghost1moved.
		global.CAMPOSITION = 1;
		var ghost = At("ghost1").y;
		Scene.Hover("bloodentrance");
		Assert.Equal("Fresh blood stains!", global.description);
		Host.Run(1.1f);
		Assert.Equal(ghost + 2, At("ghost1").y);
		Assert.True(global.ghost1moved);
	}

	[Fact]
	public void Bathroom_kitchen_and_fireplace_props_react_to_clicks()
	{
		var global = House.Start(30);
		var fireplace = At("fireplace3d").z;
		House.Go("scurtain", 15.6f);
		Assert.Equal(0.1f, GameObject.Find("scurtain").transform.localScale.x, 3);
		Assert.Contains("sound: openshowercurtain", Host.Log);
		Host.Run(2.5f);
		Assert.Equal(30, global.CAMPOSITION);
		House.Take("notecollect5", 31);
		House.Go("plughole", 6.1f);
		Assert.True(global.bathempty);
		Assert.Equal(0.2f, GameObject.Find("bloodwater").transform.localScale.y, 3);
		Assert.False(global.note5got);
		Scene.Click("notecollect5");
		Assert.True(global.note5got);
		global.CAMPOSITION = 13;
		House.Go("fireplace3d", 4.1f);
		Assert.Equal(fireplace + 1.2f, At("fireplace3d").z, 3);

		global.CAMPOSITION = 11;
		House.Go("door");
		Assert.True(global.fridge1open);
		Assert.Equal(110, GameObject.Find("door").transform.eulerAngles.y);
		Scene.Hover("head");
		Assert.Equal("A decapitated head!", global.description);
		// Forty-nine clicks bring the warning text, and the fiftieth explodes the head, removing
		// headscale.
		for (int i = 0; i < 49; i++) Host.Click("head");
		Assert.Equal("I think it's gonna blow!", global.description);
		Assert.NotNull(GameObject.Find("headscale"));
		Host.Click("head");
		Assert.Null(GameObject.Find("headscale"));
		Assert.Contains("sound: headexplode", Host.Log);
		Assert.Contains("particles: bloodparticles", Host.Log);
	}

	[Fact]
	public void Barrels_rugs_books_and_lights_move_and_go_back()
	{
		var global = House.Start(17);
		var (barrel, rug) = (At("barrel1").x, At("rug1").x);
		Scene.Hover("barrel1");
		Assert.Equal("A wooden barrel!", global.description);
		Scene.Click("barrel1");
		House.Take("rug1", 12);
		Scene.Hover("rug1");
		Assert.Equal("Rug moved already!", global.description);
		Host.Run(1.1f);
		Assert.Equal(barrel + 1, At("barrel1").x);
		Assert.Equal(rug - 1.5f, At("rug1").x);

		global.CAMPOSITION = 2;
		House.Go("book1");
		// Opening a book switches to position -1 at BCAM1. BACKBUTTON returns to position 2 at
		// CAM2.
		Assert.Equal(-1, global.CAMPOSITION);
		Assert.Equal(At("BCAM1"), House.Camera.transform.position);
		House.Go("book1");
		Assert.Equal(0.5f, GameObject.Find("bookfront1").transform.eulerAngles.z);
		Assert.Equal("You opened a book!", Message);
		House.Go("BACKBUTTON");
		Assert.Equal(2, global.CAMPOSITION);
		Assert.Equal(At("CAM2"), House.Camera.transform.position);

		var light = GameObject.Find("Spotlight").light;
		// Within 30 frames of spotlightFlicker(1) the intensity must reach 2 at least once, and
		// 0.6 s later it must be back to 1.
		global.spotlightFlicker(1);
		Assert.Contains(2f, Enumerable.Range(0, 30).Select(_ => { Host.Frame(); return light.intensity; }).ToList());
		Host.Run(0.6f);
		Assert.Equal(1, light.intensity);
	}
}
