// Stand-in for the PreviewLabs PlayerPrefs plug-in: values kept in memory and written to one file
// in Application.persistentDataPath by Flush().
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;
		static int loadedAtStart;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

		/// <summary>The values of the current data folder, read from its file at the application's start.</summary>
		static Dictionary<string, string> Values
		{
			get
			{
				string path = FilePath;
				if (values == null || loadedFrom != path || loadedAtStart != EngineLoop.starts) {
					loadedFrom = path;
					loadedAtStart = EngineLoop.starts;
					values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static string GetString(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Flush()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}
}
