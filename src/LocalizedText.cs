using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A text in several languages: texts[i] is in languages[i].
/// </summary>
[Serializable]
public class LocalizedText
{
	public List<SystemLanguage> languages = new List<SystemLanguage>();
	public List<string> texts = new List<string>();

	/// <summary>
	/// The text in the device's language, else the first.
	/// </summary>
	public string GetText()
	{
		var index = languages.IndexOf(Application.systemLanguage);
		return texts[index < 0 ? 0 : index];
	}
}
