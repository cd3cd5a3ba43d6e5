/*
 * Checks the home screen: a stored best score loads after Score is reloaded, banner and
 * interstitial calls are logged, the slider sets the minimum speed and its label, and Start opens
 * play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests : GameTest
{
	[Fact]
	public void HomeShowsBestScoreTunesAdsAndStarts()
	{
		PlayerPrefs.SetInt("BESTSCORE0", 42);
		Reload(typeof(Score));
		StartHome();
		Assert.Equal("42", Find<Text>("BestScoreLabel").text);
		Assert.Matches(@"\[AdMob\] banner (shown|SmartBanner created at BottomCenter)", output.ToString());
		Assert.Contains("[AdMob] interstitial requested", output.ToString());

		Find<Slider>("MinSpeedSlider").value = 0.2f;
		Assert.Equal(0.2f, GameSetting.GetMinCarSpeed());
		Assert.Equal("0.2", Find<Text>("MinSpeedLabel").text);

		Host.Tap("StartButton");
		Host.RunFrames(30);
		Assert.True(Shown("PlayForegroundPanel"));
	}
}
