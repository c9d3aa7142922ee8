// Stand-in for Unity: PlayerPrefs kept in a plain text file ("int KEY VALUE" or "string KEY VALUE" a line),
// written on every change. UNITY_PLAYERPREFS names the file; the default is playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, object> values;

		internal static Dictionary<string, object> Values
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt";
				if (p != path)
				{
					path = p;
					values = new Dictionary<string, object>();
					if (File.Exists(p))
						foreach (var line in File.ReadAllLines(p))
						{
							var f = line.Split(' ', 3);
							if (f.Length == 3) values[f[1]] = f[0] == "int" ? int.Parse(f[2]) : f[2];
						}
				}
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static string GetString(string key) { return Values.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void Save()
		{
			var all = Values;
			File.WriteAllLines(path, all.OrderBy(kv => kv.Key, StringComparer.Ordinal)
				.Select(kv => (kv.Value is int ? "int " : "string ") + kv.Key + " " + kv.Value));
		}
	}
}
