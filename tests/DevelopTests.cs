/*
 * Checks that development objects are removed in a release build and kept in a debug build, where
 * the readiness label follows the request and show taps.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DevelopTests : GameTest
{
	[Fact]
	public void ReleaseBuildHidesDevelopObjects()
	{
		StartHome();
		Assert.Null(GameObject.Find("AdMobTest"));
		Assert.Null(GameObject.Find("ShareTest"));
	}

	[Fact]
	public void DebugBuildKeepsDevelopObjectsAndShowsInterstitialReadiness()
	{
		Debug.isDebugBuild = true;
		StartHome();
		Assert.NotNull(GameObject.Find("ShareTest"));

		Host.Tap("RequestInterstitial");
		Host.RunFrame();
		// A frame runs after each tap so the label can update.
		Assert.Equal("True", Find<Text>("InterstitialReadyLabel").text);
		Host.Tap("ShowInterstitial");
		Host.RunFrame();
		Assert.Equal("False", Find<Text>("InterstitialReadyLabel").text);

		Host.Tap("OpenShareMenu");
		Assert.Contains("[Share] My best score on the zigzag track is 0! https://example.com/", output.ToString());
	}
}
