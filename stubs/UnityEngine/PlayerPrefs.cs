// Stand-in for the engine's (Unity's) PlayerPrefs: Save writes every key to PlayerPrefs.txt in the working
// directory, and the first use in a process reads it back.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
	const string FileName = "PlayerPrefs.txt";
	static Dictionary<string, object> prefs;

	internal static Dictionary<string, object> Prefs
	{
		get
		{
			if (prefs != null) return prefs;
			prefs = new Dictionary<string, object>();
			if (File.Exists(FileName))
				foreach (var line in File.ReadAllLines(FileName).Select(l => l.Split('\t', 3)))
					prefs[line[1]] = line[0] == "int" ? int.Parse(line[2]) : line[2];
			return prefs;
		}
		set { prefs = value; }
	}

	public static string GetString(string key) { return Prefs.GetValueOrDefault(key) as string ?? ""; }
	public static int GetInt(string key) { return Prefs.GetValueOrDefault(key) is int i ? i : 0; }
	public static void SetString(string key, string value) { Prefs[key] = value; }
	public static void SetInt(string key, int value) { Prefs[key] = value; }

	public static void Save()
	{
		File.WriteAllLines(FileName, Prefs.Select(p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
	}
}
