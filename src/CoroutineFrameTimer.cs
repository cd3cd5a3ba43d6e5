using UnityEngine;

/// <summary>
/// Runs for the given number of frames from its creation.
/// </summary>
public class CoroutineFrameTimer : IRunner
{
	private int endFrame;

	public CoroutineFrameTimer(int frameCount)
	{
		endFrame = Time.frameCount + frameCount;
	}

	public bool isRunning
	{
		get { return Time.frameCount < endFrame; }
	}

	public bool isEnd
	{
		get { return !isRunning; }
	}
}
