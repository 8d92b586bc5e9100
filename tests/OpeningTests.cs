/*
 * Drives the opening levels through the Scene and House helpers: splash timing, new game and
 * continue, mute, the title extras, and the intro's camera walk and pentacle puzzle. Each test
 * opens a level, advances the host clock with Host.Run, and fires UI handlers with Host.Button or
 * world clicks with Host.Click. It then checks the loaded level name, saved ES2 values, scene
 * objects and the host log. Log entries carry prefixes such as 'level:', 'page:', 'sound:',
 * 'animation:' and 'particles:', and the tests match them as plain text.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OpeningTests
{
	[Fact]
	public void Splash_requests_the_title_five_seconds_after_the_level_starts()
	{
		Scene.Open("psisplash");
		// The splash click only logs a page open. The level change comes from the timer, so after
		// 4.9 s the splash is still loaded, and another 0.2 s crosses the five-second mark.
		Host.Button("splashClicked");
		Assert.Contains("page: window.open('http://www.splashsite.example', '_blank')", Host.Log);
		Host.Run(4.9f);
		Assert.Equal("psisplash", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("title", Application.loadedLevelName);
	}

	// A save folder with a game in progress: the house has been played in it once.
	static string SavedGame()
	{
		// Running the house's first second writes gameActive and the other save keys into the
		// persistent folder. The returned path is then passed as data so later opens read that
		// save.
		House.Start();
		return Application.persistentDataPath;
	}

	[Fact]
	public void New_game_resets_every_saved_value_and_requests_the_intro_once()
	{
		var data = SavedGame();
		// Both values differ from a fresh game's. The later asserts therefore show that STARTGAME
		// overwrote them, with clockstate back to 1 and note2got back to false.
		ES2.Save(3, "clockstate");
		ES2.Save(true, "note2got");
		Scene.Open("title", data);
		Host.Run(0.2f);
		var title = House.Camera.GetComponent<titlestuff>();
		// The second call checks that the intro is requested only once, so the log holds exactly
		// one 'level: 2intro'.
		title.STARTGAME();
		title.STARTGAME();
		Assert.Equal(1, Host.Log.Count(l => l == "level: 2intro"));
		Assert.Equal("2intro", Application.loadedLevelName);
		// gameActive is false right after STARTGAME. SavedGame depends on the house start to set
		// it true.
		Assert.False(ES2.Load<bool>("gameActive"));
		Assert.Equal(1, ES2.Load<int>("clockstate"));
		Assert.False(ES2.Load<bool>("note2got"));
	}

	[Fact]
	public void Continue_goes_to_the_house_only_with_a_saved_active_game()
	{
		// A fresh folder has no active game, so the continue button is absent and its handler
		// leaves the title loaded.
		Scene.Open("title");
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("continuebutton"));
		Host.Button("CONTINUEGAME");
		Assert.Equal("title", Application.loadedLevelName);

		Scene.Open("title", SavedGame());
		Host.Run(0.2f);
		Assert.NotNull(GameObject.Find("continuebutton"));
		Host.Button("CONTINUEGAME");
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void Mute_toggles_the_volume_and_sprite_and_the_next_start_applies_it()
	{
		Scene.Open("title");
		Host.Run(0.2f);
		var title = House.Camera.GetComponent<titlestuff>();
		Host.Button("MUTEONOFF");
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(title.muteonImage, GameObject.Find("TITLEMUTEBUTTON").GetComponent<Image>().sprite);
		Assert.True(ES2.Load<bool>("muted"));

		// Reopening the house on the same folder reads the saved 'muted' flag. The house's own
		// mute button then shows the on sprite while the volume stays 0.
		House.Open(Application.persistentDataPath);
		Host.Run(0.6f);
		Assert.Equal(0, AudioListener.volume);
		var mute = GameObject.Find("MUTEBUTTON").GetComponent<Image>();
		Assert.Same(House.Inventory.muteonImage, mute.sprite);
		Host.Button("MUTEONOFF");
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(House.Inventory.muteoffImage, mute.sprite);
		Assert.False(ES2.Load<bool>("muted"));
	}

	[Fact]
	public void Title_extras_show_credits_switch_the_screen_and_open_pages()
	{
		Scene.Open("title");
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("CREDITSBG"));
		Host.Button("SHOWCREDITS");
		Assert.NotNull(GameObject.Find("CREDITSBG"));
		Host.Button("HIDECREDITS");
		Assert.Null(GameObject.Find("CREDITSBG"));

		// The first toggle goes full screen at width 1920, and the second returns to a 1280 by 720
		// window.
		Host.Button("TOGGLEFULLSCREEN");
		Assert.True(Screen.fullScreen);
		Assert.Equal(1920, Screen.width);
		Host.Button("TOGGLEFULLSCREEN");
		Assert.False(Screen.fullScreen);
		Assert.Equal((1280, 720), (Screen.width, Screen.height));

		foreach (var (button, page) in new[] { ("PSICLICKED", "www.studio.example"), ("GOOGLECLICKED", "play.google.com"), ("AMAZONCLICKED", "www.amazon.co.uk") })
		{
			Host.Button(button);
			Assert.Contains(page, Host.Log.Last());
		}
		// The expected text shows that openWebpage escapes each single quote in the address with a
		// backslash before wrapping it in window.open.
		House.Camera.GetComponent<globalvars>().openWebpage("http://x.example/?q='a'");
		Assert.Equal("page: window.open('http://x.example/?q=\\'a\\'','_blank')", Host.Log.Last());
		House.Open();
		Host.Run(0.2f);
		Host.Button("LINKCLICKED");
		Assert.Equal("page: window.open('http://www.gamestudio.example','_blank')", Host.Log.Last());
	}

	/// <summary>
	/// Both position and Euler angles are compared, so a move that reaches the spot with the wrong
	/// heading still fails.
	/// </summary>
	static void AssertCameraAt(string cam)
	{
		var at = GameObject.Find(cam).transform;
		Assert.Equal(at.position, House.Camera.transform.position);
		Assert.Equal(at.eulerAngles, House.Camera.transform.eulerAngles);
	}

	[Fact]
	public void Intro_clicks_move_the_camera_between_its_positions_after_the_intro_text()
	{
		var global = Scene.Open("2intro");
		Host.Run(0.2f);
		// A click on the steps before HIDEINTRO is ignored: five seconds later CAMPOSITION is
		// still 0.
		Host.Click("steps");
		Host.Run(5);
		Assert.Equal(0, global.CAMPOSITION);
		Host.Button("HIDEINTRO");
		Host.Run(0.6f);
		Host.Hover("steps");
		Assert.Equal("Take a closer look at the house?", global.description);
		Assert.Equal(2, global.itemMode);
		Host.Click("steps");
		// The move to CAM1 takes about four seconds. At 3.9 s the camera is still moving, and 0.2
		// s later it matches CAM1 with CAMPOSITION 1.
		Host.Run(3.9f);
		Assert.True(House.Camera.GetComponent<cameramovetools>().cameramoving);
		Host.Run(0.2f);
		AssertCameraAt("CAM1");
		Assert.Equal(1, global.CAMPOSITION);
		Host.Hover("overleft");
		Assert.Equal("Look around here?", global.description);

		// Each entry gives a click, the marker the camera must then match, and the expected
		// CAMPOSITION. The empty name, sidegrate and tombstonefall leave the camera at its current
		// marker, and the last two play the animations checked below.
		foreach (var (click, cam, position) in new[] { ("overright", "CAM2", 2), ("", "CAM2", 2), ("sidegrate", "CAM2", 2), ("overright", "CAM1", 1),
			("overleft", "CAM3", 3), ("tombstonefall", "CAM3", 3), ("overleft", "CAM1", 1), ("door1", "CAM4", 4), ("overback", "CAM1", 1) })
		{
			Host.Click(click);
			Host.Run(1.1f);
			AssertCameraAt(cam);
			Assert.Equal(position, global.CAMPOSITION);
		}
		Assert.Contains("animation: anim-sidegrate sidegrateopen", Host.Log);
		Assert.Contains("animation: tombstone tfall", Host.Log);
	}

	[Fact]
	public void Intro_five_pentacles_open_the_door_and_entering_loads_the_house()
	{
		var global = Scene.Open("2intro");
		Host.Button("HIDEINTRO");
		Host.Run(0.6f);
		// Each pentacle is clicked twice from its forced position. The door opens only with pent2,
		// the fifth, and pswitchesdone ends at 5, so a repeat click does not count twice.
		foreach (var (position, pentacle) in new[] { (2, "pent4"), (2, "pent5"), (3, "pent3"), (4, "pent1"), (4, "pent2") })
		{
			global.CAMPOSITION = position;
			Host.Click(pentacle);
			Host.Click(pentacle);
			Assert.Equal(pentacle == "pent2", global.introdooropen);
		}
		Assert.Equal(5, global.pswitchesdone);
		Host.Run(1.1f);
		// After 1.1 s the last pentacle has turned to 180 on z and the door has swung to -85 on y.
		Assert.Equal(180, GameObject.Find("pent2").transform.eulerAngles.z);
		Assert.Equal(-85, GameObject.Find("door1").transform.eulerAngles.y);
		Host.Click("enterthehouse");
		Assert.Contains("sound: bats", Host.Log);
		Assert.Contains("particles: bats", Host.Log);
		// The camera reaches CAM5 within about four seconds, but the main level is requested only
		// about a second after that.
		Host.Run(4.1f);
		AssertCameraAt("CAM5");
		Assert.Equal(5, global.CAMPOSITION);
		Assert.DoesNotContain("level: main", Host.Log);
		Host.Run(1);
		Assert.Equal("main", Application.loadedLevelName);
	}
}
