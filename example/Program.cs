// The start: does Unity's part for the game's scripts. It registers the scenes, loads scene 0, then runs the
// commands read from standard input, one a line, until the input ends or the game quits (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

Scenes.Register();
Host.Load(0);
string line;
while (!Host.HasQuit && (line = Console.ReadLine()) != null)
{
	var w = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
	if (w.Length == 0) continue;
	try
	{
		switch (w[0])
		{
			case "wait": Host.Run(Number(w[1])); break;
			case "key": Host.Press(Enum.Parse<KeyCode>(w[1])); break;
			case "axis": Host.SetAxis(w[1], Number(w[2])); break;
			case "tilt": Host.SetTilt(Number(w[1])); break;
			case "call": Host.Call(w[1], w.Length > 2 ? w[2] : null); break;
			case "touch": case "leave": Host.Contact(w[1], w[2], w[0] == "touch"); break;
			case "show": Console.Write(Host.Show()); break;
			case "prefs": Console.Write(Host.Prefs()); break;
			default: Console.WriteLine("unknown command " + w[0]); break;
		}
	}
	catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is InvalidCastException)
	{
		Console.WriteLine("error: " + e.Message);
	}
}

static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
