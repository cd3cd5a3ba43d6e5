// Stand-in for UnityEngine.Resources: an asset is Resources/<name>.json beside the program, its
// fields by name.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (!File.Exists(file))
			{
				return null;
			}

			// Each call builds a new asset here, whereas Unity hands back the same loaded one.
			Object asset;
			if (typeof(Component).IsAssignableFrom(typeof(T)))
			{
				var gameObject = new GameObject(path);
				gameObject.SetActive(false);
				asset = gameObject.AddComponent(typeof(T));
			}
			else
			{
				asset = ScriptableObject.CreateInstance(typeof(T));
			}

			using (var json = JsonDocument.Parse(File.ReadAllText(file)))
			{
				Fill(asset, json.RootElement);
			}
			return (T)asset;
		}

		private static void Fill(object target, JsonElement json)
		{
			foreach (var field in Host.SerializedFields(target.GetType()))
			{
				JsonElement value;
				if (json.TryGetProperty(field.Name, out value))
				{
					field.SetValue(target, Read(value, field.FieldType));
				}
			}
		}

		private static object Read(JsonElement json, Type type)
		{
			if (type.IsEnum)
			{
				return Enum.Parse(type, json.GetString());
			}
			if (type == typeof(string))
			{
				return json.GetString();
			}
			if (type.IsPrimitive)
			{
				return Convert.ChangeType(json.GetDouble(), type);
			}
			if (typeof(IList).IsAssignableFrom(type))
			{
				var itemType = Host.ItemType(type);
				return Host.NewList(type, json.EnumerateArray().Select(o => Read(o, itemType)));
			}

			var value = Activator.CreateInstance(type, true);
			Fill(value, json);
			return value;
		}
	}
}
