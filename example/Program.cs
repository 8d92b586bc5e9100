// The start: does the Unity player's part for the game. It opens the splash, builds each level that the scripts
// request and that it knows, runs frames on the host clock and takes typed commands, one a line.
using System;
using System.Globalization;
using System.IO;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

// Saves go to a saves folder under the working directory; passing a path keeps Reset from making,
// and later deleting, a temp folder.
Host.Reset("psisplash", Path.Combine(Environment.CurrentDirectory, "saves"));
string notBuilt = null;
// When Build knows no such level, the assignment records its name and, that name not being null,
// the comparison gives false.
Host.Levels = name => Levels.Build(name) || (notBuilt = name) == null;
// Reset builds nothing, so the splash is built directly here.
Levels.Build("psisplash");
Console.WriteLine("level psisplash -- commands: hover NAME, click NAME, key KEY, wait SECONDS, button METHOD [NUMBER], look NAME, quit");
// shown counts the Host.Log lines already printed, so each pass prints only the new ones.
int shown = 0;
for (string line; (line = Console.ReadLine()) != null;)
{
	// Splits into the command and the rest of the line; a lone command leaves one word, so arg
	// becomes empty.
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
			// Negative or non-numeric values are refused; Run advances whole 1/64-second frames,
			// so wait 0.5 runs 32 frames.
			if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && seconds >= 0) Host.Run(seconds);
			else answer = "wait takes a number of seconds";
			break;
		case "button":
			var button = arg.Split(' ', 2);
			int number = 0;
			if (button.Length > 1 && !int.TryParse(button[1], out number)) answer = "button takes a handler and a whole number";
			else if (button.Length > 1 ? Host.Button(button[0], number) : Host.Button(arg)) Host.Frame();
			else answer = "no button '" + button[0] + "' in this level";
			break;
		case "look": answer = Look(Host.Named(arg)) ?? "nothing named '" + arg + "' here"; break;
		default: answer = "unknown command '" + words[0] + "'"; break;
	}
	for (; shown < Host.Log.Count; shown++) Console.WriteLine("  " + Host.Log[shown]);
	if (answer != null) Console.WriteLine(answer);
	var cam = GameObject.Find("Main Camera");
	var global = cam?.GetComponent<globalvars>();
	// The house uses pointermain and the intro pointerintro; the cast to Object lets ?? take
	// whichever is present.
	var cursor = (UnityEngine.Object)cam?.GetComponent<pointermain>()?.cursorImage ?? cam?.GetComponent<pointerintro>()?.cursorImage;
	Console.WriteLine("level " + Application.loadedLevelName + (global != null && cursor != null
		? " | CAMPOSITION " + global.CAMPOSITION + " | cursor " + cursor + " | " + global.description : ""));
	// The unbuilt level has no objects, so the run ends once its name is printed.
	if (notBuilt != null)
	{
		Console.WriteLine("level " + notBuilt + " has no scripts for this start to run, so the run ends");
		return;
	}
}

// What a player would see of the object: shown or hidden, where, and its text, sprite, renderer and light.
static string Look(GameObject thing)
{
	// Named finds hidden objects as well, which is why shown or hidden is reported.
	if (thing == null) return null;
	var t = thing.transform;
	var seen = thing.name + ": " + (thing.activeInHierarchy ? "shown" : "hidden") + ", position " + t.position + ", rotation " + t.eulerAngles + ", scale " + t.localScale;
	var text = thing.GetComponent<Text>()?.text ?? thing.GetComponent<GUIText>()?.text;
	if (text != null) seen += ", text \"" + text + "\"";
	if (thing.GetComponent<Image>() is Image image) seen += ", sprite " + (image.sprite?.name ?? "none");
	if (thing.renderer != null) seen += ", renderer " + (thing.renderer.enabled ? "on" : "off");
	if (thing.light != null) seen += ", light " + (thing.light.enabled ? "on" : "off") + " at " + thing.light.intensity.ToString(CultureInfo.InvariantCulture);
	return seen;
}
