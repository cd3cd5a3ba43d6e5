/*
 * Checks that the title panel stays for the logo time before home shows, and that a tap during the
 * title skips it.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TitleGivesWayToHomeAfterLogoTime()
	{
		Scene.Build();
		Host.RunFrames(60);
		Assert.True(Shown("WakeupOperablePanel"));
		Assert.False(Shown("HomeOperablePanel"));

		Host.RunFrames(150);
		Assert.False(Shown("WakeupOperablePanel"));
		Assert.True(Shown("HomeOperablePanel"));
	}

	[Fact]
	public void TapSkipsTitle()
	{
		Scene.Build();
		Host.RunFrames(20);
		Assert.True(Host.Tap("StartButton"));
		Host.RunFrames(40);
		Assert.True(Shown("HomeOperablePanel"));
	}
}
