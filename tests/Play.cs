// Plays the game as a person would: the start (example/) in a fresh process on its own PlayerPrefs file,
// with typed commands in and what it prints out.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public const string ToMenu = "wait 5";

	public static string Run(string prefs, params string[] commands)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, prefs);
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		start.Environment["UNITY_PLAYERPREFS"] = file;
		using var game = Process.Start(start);
		game.StandardInput.Write(string.Join("\n", commands) + "\n");
		game.StandardInput.Close();
		string output = game.StandardOutput.ReadToEnd();
		game.WaitForExit();
		Assert.DoesNotContain("Exception", output);
		Assert.DoesNotContain("error:", output);
		return output;
	}

	/// <summary>Starts level n from the menu and runs until its countdown is over.</summary>
	public static string Level(string prefs, int n, params string[] commands)
	{
		return Run(prefs, [ToMenu, "call LevelSelection " + n, "wait 8", .. commands]);
	}

	/// <summary>For each "show", what was printed since the one before, ending with its screen; then the rest.</summary>
	public static string[] Screens(string output)
	{
		return Regex.Split(output, "(?<=\n)==\n");
	}

	/// <summary>The x (or y) of a named object's position in a screen.</summary>
	public static float At(string screen, string name, int axis = 0)
	{
		var found = Regex.Match(screen, Regex.Escape(name) + @"[^\n]* at \((-?[\d.]+), (-?[\d.]+)");
		return float.Parse(found.Groups[1 + axis].Value, System.Globalization.CultureInfo.InvariantCulture);
	}
}
