// Stand-in for the Unity engine: saved int settings, kept in PlayerPrefs.json under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Read().GetValueOrDefault(key, defaultValue);
		}

		/// <summary>
		/// Every SetInt here writes the file at once and every read reloads it, whereas Unity keeps
		/// values in memory and writes them to disk on PlayerPrefs.Save or when the application
		/// quits.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
		}

		private static Dictionary<string, int> Read()
		{
			return File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(FilePath)) : new Dictionary<string, int>();
		}
	}
}
