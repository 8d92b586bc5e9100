/*
 * Runs the program's real entry point on scripted console input and checks the printed transcript.
 * Play feeds commands through Console.SetIn and captures Console.Out. It points the working
 * directory at a save folder, invokes the assembly's entry point, then restores standard output
 * and requires the saves file to exist. The second test replays a walkthrough file to the
 * epilogue, then builds a part-played save and restarts on it to check that continue resumes it.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class StartTests
{
	// Runs the start on the commands (one a line, or split by ';') with its saves in folder (a fresh one if null)
	// and returns what it printed.
	static string Play(string commands, string folder = null)
	{
		var output = new StringWriter();
		// Semicolons become line breaks so each command is read as its own input line.
		Console.SetIn(new StringReader(commands.Replace(";", "\n")));
		Console.SetOut(output);
		// The saves folder is created under the working directory, so a fresh temp folder isolates
		// each run unless a folder is passed to continue a game.
		Environment.CurrentDirectory = folder ?? Directory.CreateTempSubdirectory("haunted-start").FullName;
		typeof(Levels).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		// Standard output is replaced with a fresh auto-flushing writer so later output does not
		// keep going into this run's StringWriter.
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.True(File.Exists(Path.Combine(Environment.CurrentDirectory, "saves", "es2save.txt")));
		// Carriage returns are stripped so the expected strings can use plain line feeds on any
		// platform.
		return output.ToString().Replace("\r", "");
	}

	/// <summary>
	/// The walkthrough is read once for the class from the test output directory.
	/// </summary>
	static readonly string[] Walkthrough = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "walkthrough.txt"));

	[Fact]
	public void Start_plays_from_the_splash_through_the_intro_into_the_house()
	{
		// The script mixes in an unknown command, an unknown name and a non-number button
		// argument, so each error message appears in the transcript.
		var output = Play("wait 6;button CONTINUEGAME;dance;click nothing;button STARTGAME;button HIDEINTRO;wait 1;hover steps;click steps;wait 5;"
			+ "click overright;wait 1.2;click pent4;click pent5;click overright;wait 1.2;click overleft;wait 1.2;click pent3;click overleft;wait 1.2;"
			+ "click door1;wait 1.2;click pent1;click pent2;wait 1.2;click enterthehouse;wait 7;hover enterhouse;click enterhouse;wait 2.1;"
			+ "hover understairs;key space;wait 0.6;button INVENTORYCLICKED x;button INVENTORYCLICKED 1;look inventorybutton;look ghost;look nothing");
		// With no saved game, CONTINUEGAME stays on the title, so two title status lines come
		// before the 'dance' error.
		Assert.Contains("level title\nlevel title\nunknown command 'dance'\nlevel title\nnothing named 'nothing' here", output);
		Assert.Contains("level 2intro | CAMPOSITION 0 | cursor cursorImage2 | Take a closer look at the house?", output);
		Assert.Contains("INTRO COMPLETED", output);
		Assert.Contains("  level: main\n", output);
		Assert.Contains("level main | CAMPOSITION 0 | cursor cursorImage2 | Go inside the house?", output);
		Assert.Contains("level main | CAMPOSITION 1 | cursor cursorImage2 | Look under the stairs?", output);
		Assert.Contains("button takes a handler and a whole number", output);
		Assert.Contains("level main | CAMPOSITION 1 | cursor cursorImage7 | ", output);
		Assert.Contains("inventorybutton: shown, position (0.0, 0.0, 0.0), rotation (0.0, 0.0, 0.0), scale (1.0, 1.0, 1.0)", output);
		Assert.Contains("ghost: hidden, ", output);
		Assert.EndsWith("nothing named 'nothing' here\nlevel main | CAMPOSITION 1 | cursor cursorImage7 | \n", output);
	}

	[Fact]
	public void Start_plays_every_house_job_to_the_epilogue_and_a_second_start_continues_a_saved_game()
	{
		var output = Play(string.Join("\n", Walkthrough));
		foreach (var counter in new[] { "orbcounter", "picturescounter", "notescounter", "tapescounter", "spherescounter", "crystalscounter", "bodiescounter" })
			Assert.Matches(counter + ": shown, .*, text \"(10|8|5)\"\n", output);
		foreach (var box in Enumerable.Range(1, 6)) Assert.Contains("BOX " + box + " CLICKED", output);
		Assert.Contains("NOTE5Image: shown", output);
		Assert.Contains("| Tape 3 is playing!", output);
		Assert.Contains("GAMEOVERPANEL: shown", output);
		Assert.Contains("ALL STUFF COLLECTED", output);
		Assert.EndsWith("level epilogue has no scripts for this start to run, so the run ends\n", output);

		var folder = Directory.CreateTempSubdirectory("haunted-continue").FullName;
		// Replaying only up to 'click move2cam7' leaves a save partway through the house, and the
		// next run continues from that folder.
		Play(string.Join("\n", Walkthrough.TakeWhile(l => l != "click move2cam7")), folder);
		output = Play("wait 6;button SHOWCREDITS;look CREDITSBG;button MUTEONOFF;look TITLEMUTEBUTTON;button TOGGLEFULLSCREEN;button CONTINUEGAME;"
			+ "wait 1;look sphere3;look doorunderstairs;look shelves2;hover understairs;click understairs;wait 1.1;click move2cam8;wait 1.1", folder);
		Assert.Contains("CREDITSBG: shown", output);
		Assert.Contains("TITLEMUTEBUTTON: shown, position (0.0, 0.0, 0.0), rotation (0.0, 0.0, 0.0), scale (1.0, 1.0, 1.0), sprite muteonImage", output);
		Assert.Contains("screen: 1920 x 1080 full screen", output);
		// sphere3 is gone, and the understairs door and shelves2 stand in their moved poses, which
		// shows the saved progress was restored.
		Assert.Contains("nothing named 'sphere3' here", output);
		Assert.Contains("doorunderstairs: shown, position (-2.0, 1.0, 9.0), rotation (0.0, 100.0, 0.0)", output);
		Assert.Contains("shelves2: shown, position (13.0, 1.0, 36.0), rotation (0.0, 0.0, -90.0)", output);
		Assert.Contains("level main | CAMPOSITION 1 | cursor cursorImage2 | Look under the stairs?", output);
		Assert.EndsWith("level main | CAMPOSITION 8 | cursor cursorImage1 | \n", output);
	}
}
