/*
 * Plays real rounds to check the result screen: the score enters the top-ten table and persists,
 * sharing uses the device language, closing returns home, and an interstitial shows on the fourth
 * result.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResultTests : GameTest
{
	private static readonly int[] earlierScores = { 90, 80, 70, 60, 50, 4, 3, 2, 1, 0 };

	[Fact]
	public void RoundEntersTableWhichIsKeptAndClosesHome()
	{
		for (int i = 0; i < 10; i++)
		{
			PlayerPrefs.SetInt("BESTSCORE" + i, earlierScores[i]);
		}
		Reload(typeof(Score));
		StartHome();
		PlayRound();

		// Earlier scores plus this round, sorted descending and cut to ten. A score of 10, for
		// example, lands at index 5, between 50 and 4.
		var expected = earlierScores.Append(Score.currentScore).OrderByDescending(o => o).Take(10).ToList();
		var place = expected.IndexOf(Score.currentScore);
		var rows = Object.FindObjectsOfType<RankComponent>();
		Assert.Equal(expected.Select(o => o.ToString()), rows.Select(o => o.scoreValueLabel.text));
		Assert.Equal(rows.Select((o, i) => i == place), rows.Select(o => o.rankinLabel.enabled));

		// A fresh static constructor reads the table back from prefs, which shows it was saved.
		Reload(typeof(Score));
		Assert.Equal(expected, Score.GetScores());

		Host.Tap("CloseButton");
		Host.RunFrames(40);
		Assert.True(Shown("HomeOperablePanel"));

		PlayRound();
		Host.PressKey(KeyCode.Escape);
		Host.RunFrames(40);
		Assert.True(Shown("HomeOperablePanel"));
	}

	[Fact]
	public void ShareSendsBestScoreInDeviceLanguage()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		StartHome();
		PlayRound();
		Host.Tap("ShareButton");
		Host.RunFrame();
		Assert.Contains("[Share] ジグザグコースのベストスコアは" + Score.GetBestScore() + "点！ https://example.com/", output.ToString());
	}

	[Fact]
	public void InterstitialShowsOnEveryFourthResult()
	{
		StartHome();
		for (int round = 1; round <= 5; round++)
		{
			var before = Count(output.ToString(), "interstitial shown");
			PlayRound();
			// Counting the difference in output isolates each round's interstitials.
			Assert.Equal(round == 4 ? 1 : 0, Count(output.ToString(), "interstitial shown") - before);
			Host.Tap("CloseButton");
			Host.RunFrames(40);
		}
	}
}
