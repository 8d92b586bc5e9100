/*
 * Covers systems shared by the levels: save and load of the globalvars state fields, the play
 * timer, the cursor and hover text, the item message slide, audio cues, and scenery scripts. Tests
 * drive the host clock, then read component fields and scene objects. Reflection lists the save
 * fields and the audiomanager clips and play methods, so each such member is covered without being
 * named.
 */
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SystemTests
{
	// The fields between globalvars' two //SAVE STATES markers.
	static readonly FieldInfo[] SaveStates = typeof(globalvars).GetFields().SkipWhile(f => f.Name != "muted").ToArray();

	[Fact]
	public void First_start_resets_the_save_and_a_later_start_loads_it_back()
	{
		var global = House.Open();
		Host.Run(0.6f);
		// A first start on a fresh folder writes the defaults: clockstate 1, valves2do 5, muted
		// false and gameActive true. It also writes a key for every save field.
		Assert.Equal((1, 5, false, true), (ES2.Load<int>("clockstate"), ES2.Load<int>("valves2do"), ES2.Load<bool>("muted"), ES2.Load<bool>("gameActive")));
		Assert.All(SaveStates, f => Assert.True(ES2.Exists(f.Name), f.Name));
		House.Go("enterhouse", 2.1f);
		foreach (var f in SaveStates)
			f.SetValue(global, f.FieldType == typeof(bool) ? true : f.FieldType == typeof(int) ? 7 : (object)42f);
		Scene.Click("inventorybutton");
		// held is read after the inventory click, and it must contain true to show that the writes
		// stuck.
		var held = SaveStates.Select(f => f.GetValue(global)).ToArray();
		Assert.Contains(true, held);

		global = House.Open(Application.persistentDataPath);
		// One frame is enough for the loaded fields to match, while the camera and entrance door
		// reach their restored poses only after 1.1 s.
		Host.Frame();
		Assert.Equal(held, SaveStates.Select(f => f.GetValue(global)).ToArray());
		Host.Run(1.1f);
		Assert.Equal(GameObject.Find("CAM1").transform.position, House.Camera.transform.position);
		Assert.Equal(-120, GameObject.Find("doorentrance").transform.eulerAngles.y);
	}

	[Fact]
	public void Timer_shows_play_time_with_the_saved_seconds_and_pauses_and_stops()
	{
		House.Open();
		Host.Run(65.5f);
		Scene.Click("inventorybutton");
		House.Open(Application.persistentDataPath);
		var timer = House.Camera.GetComponent<timerScript>();
		var text = GameObject.Find("TIMERTEXT").GetComponent<Text>();
		Host.Run(10.1f);
		// The 65.5 s saved before the reload plus 10.1 s after it gives 75 whole seconds, shown as
		// 01:15.
		Assert.Equal("01:15", text.text);
		Assert.Equal(75, timer.totalseconds);
		// Paused time is not counted. After unpausing, 2 s bring it to 01:17, and stopTimer
		// freezes it there.
		timer.pauseTimer();
		Host.Run(5);
		Assert.Equal("01:15", text.text);
		timer.unpauseTimer();
		Host.Run(2);
		Assert.Equal("01:17", text.text);
		timer.stopTimer();
		Host.Run(3);
		Assert.Equal("01:17", text.text);
	}

	[Fact]
	public void Cursor_follows_the_item_and_mode_and_the_hover_text_follows_the_mouse()
	{
		var global = House.Open();
		var pointer = House.Camera.GetComponent<pointermain>();
		Host.MoveMouse(740, 400);
		global.description = "A valve!";
		global.itemMode = 2;
		Host.Run(0.1f);
		Assert.Same(pointer.cursorImage2, pointer.cursorImage);
		Assert.Equal("A valve!", pointer.overtext.text);
		// With the mouse at (740, 400), the hover text sits at local (100, 130).
		Assert.Equal((100, 130), (pointer.overtextOBJECT.transform.localPosition.x, pointer.overtextOBJECT.transform.localPosition.y));
		// Each held item swaps the cursor on the next frame: items 3, 17 and 24 give images 8, 12
		// and 13.
		foreach (var (item, cursor) in new[] { (3, pointer.cursorImage8), (17, pointer.cursorImage12), (24, pointer.cursorImage13) })
		{
			global.itemActive = item;
			Host.Frame();
			Assert.Same(cursor, pointer.cursorImage);
		}

		global = Scene.Open("2intro");
		var intro = House.Camera.GetComponent<pointerintro>();
		Host.MoveMouse(640, 360);
		global.itemMode = 3;
		global.description = "A pentacle?";
		Host.Run(0.1f);
		Assert.Same(intro.cursorImage3, intro.cursorImage);
		Assert.Equal("A pentacle?", intro.overtext.text);
		// The intro pointer's text is checked through its world position, to three decimals, with
		// the mouse at (640, 360).
		Assert.Equal(0.58f, intro.overtext.transform.position.y, 3);
	}

	[Fact]
	public void Item_message_slides_in_stops_at_minus_90_and_hides()
	{
		var global = House.Open();
		var message = GameObject.Find("DROPINTEXT").GetComponent<Text>();
		Host.Run(4);
		Assert.Equal("Click 'i' to open inventory!", message.text);
		Assert.NotNull(GameObject.Find("DROPINTEXT"));
		global.itemCollected("Old rusty key collected!", global.messagelength);
		// The slide starts at -1280 and moves 64 in the first frame. By 0.5 s it stops at -90, and
		// it is removed between 3.2 and 3.4 s after the call.
		Assert.Equal(("Old rusty key collected!", -1280f), (message.text, message.rectTransform.anchoredPosition.x));
		Host.Frame();
		Assert.Equal(-1216, message.rectTransform.anchoredPosition.x);
		Host.Run(0.5f);
		Assert.Equal(-90, message.rectTransform.anchoredPosition.x);
		Host.Run(2.7f);
		Assert.NotNull(GameObject.Find("DROPINTEXT"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("DROPINTEXT"));
	}

	[Fact]
	public void Every_cue_plays_its_clip_and_ambient_sounds_play_only_when_on()
	{
		House.Open();
		var play = House.Camera.GetComponent<audiomanager>();
		Host.Run(9.9f);
		// No random ambient sound plays in the first 9.9 s.
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("sound: randomAmbient"));
		var clips = typeof(audiomanager).GetFields().Where(f => f.FieldType == typeof(AudioClip)).Select(f => "sound: " + f.Name).ToList();
		foreach (var cue in typeof(audiomanager).GetMethods().Where(m => m.Name.StartsWith("play") && m.DeclaringType == typeof(audiomanager)))
		{
			cue.Invoke(play, null);
			// Each play method declared on audiomanager must log the name of one of its AudioClip
			// fields. After all of them, audioTape holds taperecording5 and is playing.
			Assert.Contains(Host.Log.Last(), clips);
		}
		Assert.True(play.audioTape.isPlaying);
		Assert.Equal("taperecording5", play.audioTape.clip.name);
		play.stopTape();
		Assert.False(play.audioTape.isPlaying);

		int before = Host.Log.Count;
		Host.Run(100);
		// Over 100 s with random sounds on, between 3 and 10 ambient sounds play. After
		// RANDOMSOUNDSON is set false, none do.
		Assert.InRange(Host.Log.Skip(before).Count(l => l.StartsWith("sound: randomAmbient")), 3, 10);
		play.RANDOMSOUNDSON = false;
		before = Host.Log.Count;
		Host.Run(100);
		Assert.DoesNotContain(Host.Log.Skip(before), l => l.StartsWith("sound: randomAmbient"));
	}

	[Fact]
	public void Scenery_moves_turns_and_swings_on_the_clock()
	{
		Scene.Open("title");
		var logo = GameObject.Find("titlelogo").GetComponent<titlemove>();
		Host.Frame();
		Host.Run(logo.time2move);
		// The logo reaches move2position after time2move and is back at 0 after another time2move.
		// The camera's y angle equals rotationsPerMinute times the elapsed time.
		Assert.Equal(logo.move2position, logo.transform.position.z, 3);
		Assert.Equal(House.Camera.GetComponent<testcamspin>().rotationsPerMinute * Time.time, House.Camera.transform.eulerAngles.y, 3);
		Host.Run(logo.time2move);
		Assert.Equal(0, logo.transform.position.z, 3);

		Scene.Open("2intro");
		var tree = GameObject.Find("tree1").GetComponent<treerotator>();
		Host.Frame();
		Host.Run(tree.time2move);
		Assert.Equal(tree.move2position, tree.transform.eulerAngles.z, 3);

		House.Open();
		var mist = GameObject.Find("cellarmist").GetComponent<movefrom>();
		Host.Frame();
		// The mist starts at move2position and is at 0 after time2move.
		Assert.Equal(mist.move2position, mist.transform.position.z);
		Host.Run(mist.time2move);
		var orb = GameObject.Find("orbglow").GetComponent<orbsine>();
		Assert.Equal(Mathf.Sin(Time.time * orb.speed) * orb.max, orb.transform.localPosition.y, 4);
		Assert.Equal(-GameObject.Find("ceilingfan").GetComponent<rotator>().rotationspeed * Time.time, GameObject.Find("ceilingfan").transform.eulerAngles.y, 2);
		Assert.Equal(0, mist.transform.position.z);
	}

	[Fact]
	public void Scenery_shakes_animates_scales_and_removes_itself()
	{
		House.Open();
		var shaker = GameObject.Find("chandelier").GetComponent<shakeRandom>();
		var clock = GameObject.Find("pendulum").GetComponent<playfromRandom>();
		var box = GameObject.Find("ibutton").GetComponent<iscalebox>();
		Host.Frame();
		// The pendulum stays still until its random delay passes and then swings at
		// animationSpeed. Meanwhile scaleUP grows the i box to 1.2, and scaleDOWN brings it back
		// to 1 within a second.
		Assert.Equal(0, clock.animation["swing"].speed);
		Host.Button("scaleUP");
		Host.Run(clock.randomDelay);
		Assert.Equal(clock.animationSpeed, clock.animation["swing"].speed);
		Assert.Equal(2, Host.Log.Count(l => l == "animation: pendulum swing"));
		Assert.Equal(1.2f, box.transform.localScale.x, 3);
		Host.Button("scaleDOWN");
		Host.Run(1);
		Assert.Equal(1, box.transform.localScale.x, 3);
		var moved = false;
		// Frames are stepped until the chandelier leaves x 0, up to maxDelay times 64 frames.
		// After its shake time it is back at 0.
		for (int i = 0; i <= shaker.maxDelay * 64 && !moved; i++, Host.Frame()) moved = shaker.transform.position.x != 0;
		Assert.True(moved);
		Host.Run(shaker.time);
		Assert.Equal(0, shaker.transform.position.x);

		var global = House.Start(3);
		House.Choose(1);
		Scene.Click("ORB2");
		var particles = GameObject.Find("orbparticles(Clone)");
		// Clicking ORB2 from position 3 with slot 1 chosen spawns a particle clone. The clone
		// still exists 0.1 s before its duration ends and is gone 0.1 s after.
		Host.Run(particles.particleSystem.duration - 0.1f);
		Assert.NotNull(GameObject.Find("orbparticles(Clone)"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("orbparticles(Clone)"));
	}
}
