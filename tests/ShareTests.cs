/*
 * Checks that share info falls back to English for an unlisted language, then to the first entry,
 * and throws when the list is empty. Also checks the Value events.
 */
using System;
using System.Globalization;
using Ixrivia.Share;
using UnityEngine;
using Xunit;

public class ShareTests : GameTest
{
	[Fact]
	public void UnknownLanguageFallsBackToEnglishThenFirstAndEmptyThrows()
	{
		var model = new ShareModel();
		// Reversing the list shows that English is chosen by its language, not its position.
		model.GetSetting().GetShareInfos().Reverse();
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		Assert.Equal(SystemLanguage.English, model.GetInfo().GetLanguage());

		model.GetSetting().GetShareInfos().RemoveAll(o => o.GetLanguage() == SystemLanguage.English);
		Assert.Equal(SystemLanguage.Japanese, model.GetInfo().GetLanguage());

		model.GetSetting().GetShareInfos().Clear();
		Assert.Throws<Exception>(() => model.GetInfo());
	}

	[Fact]
	public void ValueRaisesChangeOnlyOnChangeAndSetOnEverySet()
	{
		var value = new Value<int>(1);
		var changes = 0;
		var sets = 0;
		value.OnChange += _ => changes++;
		value.OnSet += _ => sets++;
		// Setting an equal value raises OnSet only.
		value.SetValue(1);
		value.SetValue(2);
		Assert.Equal(1, changes);
		Assert.Equal(2, sets);
		Assert.Equal(2, value.GetValue());
	}
}
