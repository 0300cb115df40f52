// Stand-in for the Unity engine's PlayerPrefs (not rebuilt here): the values are kept in a plain
// text file, one "key<TAB>i:int" or "key<TAB>s:string" line each, written on every change, so they
// last from one run to the next.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>The file, in the folder the game is started from; tests point it at one of their own.</summary>
		public static string path = "PlayerPrefs.txt";
		static string loadedPath;
		static Dictionary<string, string> values;

		public static int GetInt(string key)
		{
			string value = Read(key, "i:");
			return value == null ? 0 : int.Parse(value);
		}

		public static string GetString(string key)
		{
			return Read(key, "s:") ?? "";
		}

		public static void SetInt(string key, int value)
		{
			Write(key, "i:" + value);
		}

		public static void SetString(string key, string value)
		{
			Write(key, "s:" + value);
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values().Remove(key);
			Save();
		}

		public static void DeleteAll()
		{
			Values().Clear();
			Save();
		}

		static string Read(string key, string type)
		{
			string value;
			return Values().TryGetValue(key, out value) && value.StartsWith(type) ? value.Substring(2) : null;
		}

		static void Write(string key, string value)
		{
			Values()[key] = value;
			Save();
		}

		static Dictionary<string, string> Values()
		{
			if (loadedPath != path)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						int tab = line.IndexOf('\t');
						values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				}
				loadedPath = path;
			}
			return values;
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(path, lines);
		}
	}
}
