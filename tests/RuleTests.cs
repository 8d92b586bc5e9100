/*
 * Checks the guards that stop clicks, puzzles and items from acting out of turn, plus the save
 * restore, the item message and camera move timing. Most tests start the house at a chosen
 * CAMPOSITION and then overwrite CAMPOSITION or itemActive directly. This lets them try a click
 * from the wrong place or with the wrong item, then assert that the state stayed put. Scene.Click
 * asserts that the named object exists, whereas a bare Host.Click does not.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void Intro_clicks_are_ignored_while_the_camera_moves_and_the_locked_door_keeps_the_house_shut()
	{
		var global = Scene.Open("2intro");
		Host.Button("HIDEINTRO");
		Host.Run(0.6f);
		// The overright click arrives while the move to CAM1 is still under way and is dropped, so
		// after 4.1 s the camera is at 1, not 2.
		Host.Click("steps");
		Host.Click("overright");
		Host.Run(4.1f);
		Assert.Equal(1, global.CAMPOSITION);
		// Forcing position 4 without solving the pentacles leaves the door locked. Entering then
		// neither moves the camera nor loads the house, even after six seconds.
		global.CAMPOSITION = 4;
		Host.Hover("door1");
		Assert.Equal("This door is locked solid somehow?", global.description);
		Host.Click("enterthehouse");
		Host.Run(6);
		Assert.Equal((4, "2intro"), (global.CAMPOSITION, Application.loadedLevelName));
	}

	[Fact]
	public void Locked_ways_stay_locked_without_their_key_or_puzzle()
	{
		var global = House.Start(6);
		// With item 3 held, none of the listed clicks moves the camera away from the position it
		// was set to, and none of the three door or pentagon flags turns true.
		global.itemActive = 3;
		foreach (var (position, click) in new[] { (6, "coglock1"), (6, "cam6move212"), (9, "coglock2"), (9, "cam9move217"),
			(15, "cam15move216"), (26, "cam26move227"), (18, "cam20move221"), (18, "finalbutton") })
		{
			global.CAMPOSITION = position;
			House.Go(click);
			Assert.Equal(position, global.CAMPOSITION);
		}
		Assert.False(global.door2diningroomopened || global.door2cellaropened || global.pentagoninplace);
	}

	[Fact]
	public void Clock_turns_only_at_the_clock_and_a_wrong_time_opens_nothing()
	{
		var global = House.Start(5);
		// The nine presses at position 5 happen away from the clock. The eight at position 6 are
		// made at the clock, after which the key click is tried.
		for (int i = 0; i < 9; i++) Scene.Click(i < 6 ? "hbut" : "mbut");
		global.CAMPOSITION = 6;
		for (int i = 0; i < 8; i++) Scene.Click(i < 5 ? "hbut" : "mbut");
		Scene.Hover("cogkey");
		Assert.Equal("A key behind the toughened glass!", global.description);
		// The key click leaves clockstate at 1 with shelf1 and the key still there. One more hour
		// press at the clock then removes shelf1, as the following asserts show.
		Scene.Click("cogkey");
		// Host.Frame lets the per-frame update react to the click before the objects are checked.
		Host.Frame();
		Assert.Equal(1, global.clockstate);
		Assert.NotNull(GameObject.Find("shelf1"));
		Assert.NotNull(GameObject.Find("cogkey"));
		Scene.Click("hbut");
		Host.Frame();
		Assert.Null(GameObject.Find("shelf1"));
	}

	[Fact]
	public void Attic_cubes_turn_one_step_at_a_time_and_only_from_the_attic_hatch()
	{
		var global = House.Start(25);
		// The click from position 25 is ignored. At 26 a second click follows the first at once
		// and is still not logged 0.3 s later. The expected log line appears only after a further
		// click once the step has finished, and atticphase stays 0.
		Scene.Click("numcube2");
		global.CAMPOSITION = 26;
		Scene.Click("numcube2");
		Host.Click("numcube2");
		Host.Run(0.3f);
		Assert.DoesNotContain("CUBE 2 CLICKED = 9", Host.Log);
		Scene.Click("numcube2");
		Assert.Contains("CUBE 2 CLICKED = 9", Host.Log);
		Assert.Equal(0, global.atticphase);
	}

	[Fact]
	public void Items_count_only_at_their_position_with_the_right_item_and_their_condition()
	{
		var global = House.Start(31);
		// At position 31, and again at 17 and 19 with other items held, none of these pickups
		// counts: every flag stays false and valves2do stays 5.
		foreach (var item in new[] { "notecollect1", "notecollect5", "crystal1", "ORB1", "nut1", "sphere1button" }) Scene.Click(item);
		global.CAMPOSITION = 17;
		global.itemActive = 21;
		Scene.Click("sphere1button");
		global.CAMPOSITION = 19;
		global.itemActive = 3;
		Scene.Click("nut1");
		Assert.False(global.note1got || global.note5got || global.crystal1got || global.orb1got || global.valve1done || global.sphere1placed);
		Assert.Equal(5, global.valves2do);
		global.CAMPOSITION = 31;
		// Once bathempty is set, the same note can be taken and notesgot is saved as 1.
		global.bathempty = true;
		Scene.Hover("notecollect5");
		Assert.Equal("A blood soaked note!", global.description);
		Scene.Click("notecollect5");
		Assert.Equal(1, ES2.Load<int>("notesgot"));
	}

	[Fact]
	public void Inventory_chooses_only_items_that_were_got_and_not_used()
	{
		var global = House.Start(0);
		Scene.Click("inventorybutton");
		Host.Run(0.6f);
		// sphere2 is marked both got and used. None of the three choices takes, so itemActive
		// stays 1 and the description stays empty while the inventory remains open.
		global.sphere2got = global.sphere2used = true;
		Host.Button("INVENTORYCLICKED", 3);
		Host.Button("INVENTORYCLICKED", 17);
		Host.Button("showOVERSTUFF", 3);
		Host.Run(0.6f);
		Assert.Equal((1, "", true), (global.itemActive, global.description, House.Inventory.inventoryopen));
		global.tape3got = true;
		// Choosing tape 3 twice leaves its audio source stopped, and the stop is logged.
		Host.Button("INVENTORYCLICKED", 13);
		Host.Button("INVENTORYCLICKED", 13);
		Assert.False(House.Camera.GetComponent<audiomanager>().audioTape.isPlaying);
		Assert.Contains("sound stopped: taperecording3", Host.Log);
	}

	[Fact]
	public void A_saved_game_brings_each_puzzle_back()
	{
		House.Open();
		Host.Run(0.6f);
		// These flags and clockstate 4 are written after the house has started once. The reload
		// after 7.1 s must therefore rebuild each solved puzzle from the save alone.
		foreach (var key in new[] { "finalbuttonpressed", "pentagoninplace", "door2upstairsopened", "door2diningroomopened",
			"door2cellaropened", "sphere2placed", "boxkeygot", "cogkeygot", "spannergot", "pentagongot", "note2got", "orb3got", "picture1done" })
			ES2.Save(true, key);
		ES2.Save(4, "clockstate");
		// The shelf's z is read before reloading so the restored pose can be checked as an offset
		// of 2.5 from it.
		var shelves = GameObject.Find("shelves3").transform.position.z;
		House.Open(Application.persistentDataPath);
		Host.Run(7.1f);
		foreach (var gone in new[] { "shelf1", "shelf2", "shelf3", "cogkey", "boxkey3d", "spanner3d", "pentagonstone1", "notecollect2", "ORB3" })
			Assert.Null(GameObject.Find(gone));
		Assert.True(GameObject.Find("pentagonstonerender").renderer.enabled);
		Assert.True(GameObject.Find("sphere2final").renderer.enabled);
		Assert.False(GameObject.Find("sphere1final").renderer.enabled);
		Assert.Equal(shelves + 2.5f, GameObject.Find("shelves3").transform.position.z);
		Assert.Equal((-90f, -100f, 100f), (GameObject.Find("doorupstairs").transform.eulerAngles.y,
			GameObject.Find("door2diningroom").transform.eulerAngles.y, GameObject.Find("doorcellar").transform.eulerAngles.y));
		Assert.Equal(4, GameObject.Find("picture1fall").animation["fall"].speed);
	}

	[Fact]
	public void A_new_item_message_restarts_the_slide_and_its_hiding_time()
	{
		var global = House.Open();
		var message = GameObject.Find("DROPINTEXT");
		Host.Run(4);
		global.itemCollected("first", 3);
		Host.Run(2);
		global.itemCollected("second", 3);
		// The second message restarts the slide at -1280, and its hide time counts from this call.
		// At 8 s it is still shown, and by 9.5 s it is hidden.
		Assert.Equal(-1280, global.messageX);
		Host.Run(2);
		Assert.True(message.activeSelf);
		Host.Run(1.5f);
		Assert.False(message.activeSelf);
	}

	[Fact]
	public void Camera_moves_end_at_their_target_after_their_time_and_go_back_to_where_they_began()
	{
		House.Start(0);
		var tools = House.Camera.GetComponent<cameramovetools>();
		var (start, angles) = (House.Camera.transform.position, House.Camera.transform.eulerAngles);
		// A one-second move is still running at 0.97 s and done by 1.02 s, landing exactly on
		// CAM1's position and angles.
		tools.Movetotarget("CAM1", 1);
		Host.Run(0.97f);
		Assert.True(tools.cameramoving);
		Host.Run(0.05f);
		Assert.False(tools.cameramoving);
		Assert.Equal((GameObject.Find("CAM1").transform.position, GameObject.Find("CAM1").transform.eulerAngles),
			(House.Camera.transform.position, House.Camera.transform.eulerAngles));
		// Movetoprevious returns to the pose the camera had when the last move began.
		tools.Movetoprevious(1);
		Host.Run(1.05f);
		Assert.False(tools.cameramoving);
		Assert.Equal((start, angles), (House.Camera.transform.position, House.Camera.transform.eulerAngles));
	}
}
