/*
 * Checks that a saved high score survives a static reload, while the prefs file holds neither the
 * number nor the field name as plain text.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveDataTests : GameTest
{
	[Fact]
	public void HighScoreComesBackEncrypted()
	{
		Reload(typeof(SaveData));
		SaveData.highScore = 4321;
		SaveData.Save();
		SaveData.highScore = 0;

		Reload(typeof(SaveData));
		Assert.Equal(4321, SaveData.highScore);
		var stored = File.ReadAllText(Host.prefsPath);
		Assert.DoesNotContain("4321", stored);
		Assert.DoesNotContain("highScore", stored);
	}
}
