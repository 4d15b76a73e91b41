// Stand-in for PreviewLabs.PlayerPrefs, written from its callers in GameData: setters only stage
// values, Flush writes them, DeleteAll forgets every key. The values live in a plain text file,
// one "key=value" line each, in the folder that the PLAYERPREFS_DIR setting names (else the
// current folder).
using System;
using System.Collections.Generic;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		public const string FILE_NAME = "PlayerPrefs.txt";
		private static Dictionary<string, int> values;

		private static string FilePath()
		{
			string dir = Environment.GetEnvironmentVariable("PLAYERPREFS_DIR");
			return Path.Combine(string.IsNullOrEmpty(dir) ? Directory.GetCurrentDirectory() : dir, FILE_NAME);
		}

		private static Dictionary<string, int> Values()
		{
			if (values == null) {
				values = new Dictionary<string, int>();
				string path = FilePath();
				if (File.Exists(path)) {
					foreach (string line in File.ReadAllLines(path)) {
						int eq = line.LastIndexOf('=');
						int value;
						if (eq > 0 && int.TryParse(line.Substring(eq + 1), out value))
							values[line.Substring(0, eq)] = value;
					}
				}
			}
			return values;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
		}

		public static void DeleteAll()
		{
			Values().Clear();
		}

		public static void Flush()
		{
			string path = FilePath();
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			var lines = new List<string>();
			foreach (var pair in Values())
				lines.Add(pair.Key + "=" + pair.Value);
			lines.Sort(StringComparer.Ordinal);
			File.WriteAllLines(path, lines);
		}
	}
}
