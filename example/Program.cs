// The start: does the Unity player's part for the game's opening levels. It opens the splash, builds each level
// that the scripts request and that it knows, runs frames on the host clock and takes typed commands, one a line.
using System;
using System.Globalization;
using System.IO;
using StandIn;
using UnityEngine;

Host.Reset("psisplash", Path.Combine(Environment.CurrentDirectory, "saves"));
string notBuilt = null;
Host.Levels = name => Levels.Build(name) || (notBuilt = name) == null;
Levels.Build("psisplash");
Console.WriteLine("level psisplash -- commands: hover NAME, click NAME, key KEY, wait SECONDS, button METHOD, quit");
int shown = 0;
for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	var arg = words.Length > 1 ? words[1].Trim() : "";
	string answer = null;
	switch (words[0])
	{
		case "quit": return;
		case "hover": if (!Host.Hover(arg)) answer = "nothing named '" + arg + "' here"; break;
		case "click": if (!Host.Click(arg)) answer = "nothing named '" + arg + "' here"; break;
		case "key": Host.Press(arg); break;
		case "wait":
			if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && seconds >= 0) Host.Run(seconds);
			else answer = "wait takes a number of seconds";
			break;
		case "button":
			if (Host.Button(arg)) Host.Frame();
			else answer = "no button '" + arg + "' in this level";
			break;
		default: answer = "unknown command '" + words[0] + "'"; break;
	}
	for (; shown < Host.Log.Count; shown++) Console.WriteLine("  " + Host.Log[shown]);
	if (answer != null) Console.WriteLine(answer);
	var global = GameObject.Find("Main Camera")?.GetComponent<globalvars>();
	Console.WriteLine("level " + Application.loadedLevelName + (Application.loadedLevelName == "2intro"
		? " | CAMPOSITION " + global.CAMPOSITION + " | " + global.description : ""));
	if (notBuilt != null)
	{
		Console.WriteLine("level " + notBuilt + " was requested; this start doesn't build it, so the run ends");
		return;
	}
}
