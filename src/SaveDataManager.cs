using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Keeps one object per type in PlayerPrefs, serialized as XML and encrypted with the given key.
/// </summary>
public static class SaveDataManager
{
	public static T Load<T>(string key) where T : new()
	{
		var saved = PlayerPrefs.GetString(typeof(T).Name, "");
		if (saved == "")
		{
			return new T();
		}

		var data = Convert.FromBase64String(saved);
		using (var aes = CreateAes(key))
		{
			var xml = aes.DecryptCbc(data.AsSpan(aes.IV.Length), data.AsSpan(0, aes.IV.Length).ToArray());
			return (T)new XmlSerializer(typeof(T)).Deserialize(new MemoryStream(xml));
		}
	}

	public static void Save<T>(T data, string key)
	{
		var xml = new MemoryStream();
		new XmlSerializer(typeof(T)).Serialize(xml, data);
		using (var aes = CreateAes(key))
		{
			var encrypted = aes.EncryptCbc(xml.ToArray(), aes.IV);
			var saved = new byte[aes.IV.Length + encrypted.Length];
			aes.IV.CopyTo(saved, 0);
			encrypted.CopyTo(saved, aes.IV.Length);
			PlayerPrefs.SetString(typeof(T).Name, Convert.ToBase64String(saved));
		}
	}

	private static Aes CreateAes(string key)
	{
		var aes = Aes.Create();
		aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
		return aes;
	}
}
