/*
 * Checks that Escape on home disables UI raycasting so taps fail, shows an interstitial, and quits
 * a few frames later, including after a rebuild.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuitTests : GameTest
{
	[Fact]
	public void BackOnHomeLocksInputShowsInterstitialAndQuits()
	{
		StartHome();
		Host.PressKey(KeyCode.Escape);
		Host.RunFrame();
		Assert.False(Object.FindObjectOfType<GraphicRaycaster>().enabled);
		Assert.False(Host.Tap("StartButton"));
		Assert.Contains("[AdMob] interstitial shown", output.ToString());
		Assert.False(Host.quitCalled);

		Host.RunFrames(5);
		Assert.True(Host.quitCalled);
	}

	[Fact]
	public void BackAfterAnotherSceneIsLoadedLocksTheNewScenesInput()
	{
		StartHome();
		Host.PressKey(KeyCode.Escape);
		Host.RunFrames(5);

		// The rebuild stands for a new scene load, so the lock must reach the new raycaster.
		Host.Clear();
		StartHome();
		Host.PressKey(KeyCode.Escape);
		Host.RunFrame();
		Assert.False(Object.FindObjectOfType<GraphicRaycaster>().enabled);
		Assert.False(Host.Tap("StartButton"));
	}
}
