/*
 * Saves an object by serializing it to XML, encrypting it with AES, and storing it in PlayerPrefs
 * as Base64, under the type's name. The key string is hashed with SHA-256 to give a 32-byte AES
 * key. Save writes a fresh IV in front of the ciphertext, and Load reads it back from there.
 */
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
		// With no saved entry, a new T built by its default constructor is returned.
		if (saved == "")
		{
			return new T();
		}

		var data = Convert.FromBase64String(saved);
		using (var aes = CreateAes(key))
		{
			var iv = new byte[aes.IV.Length];
			// The first IV-length bytes are the IV that Save wrote in front; the rest is
			// ciphertext.
			Array.Copy(data, iv, iv.Length);
			var encrypted = new MemoryStream(data, iv.Length, data.Length - iv.Length);
			using (var xml = new CryptoStream(encrypted, aes.CreateDecryptor(aes.Key, iv), CryptoStreamMode.Read))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(xml);
			}
		}
	}

	public static void Save<T>(T data, string key)
	{
		var saved = new MemoryStream();
		using (var aes = CreateAes(key))
		{
			saved.Write(aes.IV, 0, aes.IV.Length);
			using (var xml = new CryptoStream(saved, aes.CreateEncryptor(), CryptoStreamMode.Write))
			{
				new XmlSerializer(typeof(T)).Serialize(xml, data);
			}
		}
		// The final padded block was written when the CryptoStream closed, and ToArray still works
		// on the closed MemoryStream.
		PlayerPrefs.SetString(typeof(T).Name, Convert.ToBase64String(saved.ToArray()));
	}

	private static Aes CreateAes(string key)
	{
		var aes = Aes.Create();
		aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
		return aes;
	}
}
