using System;
using System.IO;
using Xunit;

public class StartTests
{
	static string Play(string commands)
	{
		var output = new StringWriter();
		Console.SetIn(new StringReader(commands.Replace(";", "\n")));
		Console.SetOut(output);
		var folder = Directory.CreateTempSubdirectory("haunted-start").FullName;
		Environment.CurrentDirectory = folder;
		typeof(Levels).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.True(File.Exists(Path.Combine(folder, "saves", "es2save.txt")));
		return output.ToString();
	}

	[Fact]
	public void Start_plays_from_the_splash_through_the_intro_until_the_house_is_requested()
	{
		var output = Play("wait 6;button CONTINUEGAME;dance;click nothing;button STARTGAME;button HIDEINTRO;wait 1;hover steps;click steps;wait 5;"
			+ "click overright;wait 1.2;click pent4;click pent5;click overright;wait 1.2;click overleft;wait 1.2;click pent3;click overleft;wait 1.2;"
			+ "click door1;wait 1.2;click pent1;click pent2;wait 1.2;click enterthehouse;wait 6;wait 1");
		Assert.Contains("level title\nlevel title\nunknown command 'dance'\nlevel title\nnothing named 'nothing' here", output.Replace("\r", ""));
		Assert.Contains("level 2intro | CAMPOSITION 0 | Take a closer look at the house?", output);
		Assert.Contains("INTRO COMPLETED", output);
		Assert.EndsWith("level main was requested; this start doesn't build it, so the run ends" + Environment.NewLine, output);
	}
}
