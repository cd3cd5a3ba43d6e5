// Stand-in for UnityEngine.PlayerPrefs: kept in the file at Host.prefsPath, written on each change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string loadedPath;

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			return Values().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			// Ints are stored as text here, whereas Unity keeps int and string values apart.
			SetString(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values()[key] = value;
			if (Host.prefsPath != null)
			{
				File.WriteAllText(Host.prefsPath, JsonSerializer.Serialize(values));
			}
		}

		private static Dictionary<string, string> Values()
		{
			if (values == null || loadedPath != Host.prefsPath)
			{
				loadedPath = Host.prefsPath;
				values = loadedPath != null && File.Exists(loadedPath)
					? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loadedPath))
					: new Dictionary<string, string>();
			}
			return values;
		}
	}
}
