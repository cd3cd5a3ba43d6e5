using System;
using UnityEngine;

/// <summary>
/// Runs until the given real time has passed, or until it is disposed.
/// </summary>
public class CoroutineRealTimer : IRunner, IDisposable
{
	private float endTime;
	private bool disposed;

	public CoroutineRealTimer(float seconds)
	{
		endTime = Time.realtimeSinceStartup + seconds;
	}

	public bool isRunning
	{
		get { return !disposed && Time.realtimeSinceStartup < endTime; }
	}

	public bool isEnd
	{
		get { return !isRunning; }
	}

	public void Dispose()
	{
		disposed = true;
	}
}
