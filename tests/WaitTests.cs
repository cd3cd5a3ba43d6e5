/*
 * Checks the wait helpers: Any ends with its first runner and All with its last, while Switch runs
 * the chosen link once its condition holds and leaves the other link unstarted.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class WaitTests : GameTest
{
	/// <summary>
	/// Exposes the base class's protected static helpers so they can be called directly.
	/// </summary>
	private class Waits : ExtendedViewPabelBase
	{
		public static Coroutine Any(params IRunner[] runners) { return WaitAny(runners); }
		public static Coroutine All(params IRunner[] runners) { return WaitAll(runners); }
		public static Coroutine Switch(params EventLink[] links) { return SwitchEvent(links); }
	}

	private static IEnumerator Yield(Coroutine coroutine)
	{
		yield return coroutine;
	}

	[Fact]
	public void AnyEndsWithFirstRunnerAndAllWaitsForEach()
	{
		var runner = CoroutineObserverEx.Run(Yield(Waits.Any(new CoroutineFrameTimer(5), new CoroutineFrameTimer(60))));
		Host.RunFrames(10);
		Assert.True(runner.isEnd);

		runner = CoroutineObserverEx.Run(Yield(Waits.All(new CoroutineFrameTimer(60), new CoroutineFrameTimer(5))));
		// At 50 frames the 5-frame timer is done but the 60-frame one is not, so All is still
		// running. By 70 frames both are done.
		Host.RunFrames(50);
		Assert.True(runner.isRunning);
		Host.RunFrames(20);
		Assert.True(runner.isEnd);
	}

	[Fact]
	public void SwitchRunsStartedLinkAndDisposesOthers()
	{
		var started = false;
		var ran = "";
		var other = new EventLink(() => started, Run("other", s => ran += s));
		var chosen = new EventLink(() => started, Run("chosen", s => ran += s));
		Waits.Switch(other, chosen);
		Host.RunFrames(10);
		Assert.Equal("", ran);

		started = true;
		Host.RunFrames(10);
		Assert.Equal("chosen", ran);
		Assert.False(other.isStarted);
	}

	private static IEnumerator Run(string name, System.Action<string> action)
	{
		action(name);
		yield break;
	}
}
