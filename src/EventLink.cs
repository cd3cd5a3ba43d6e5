using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One branch of SwitchEvent: a condition that says its event has started, and the routine to run
/// next when it is chosen.
/// </summary>
public class EventLink : IDisposable
{
	private Func<bool> isEventStarted;
	private IEnumerator next;
	private bool disposed;

	public EventLink(Func<bool> isEventStarted, IEnumerator next)
	{
		this.isEventStarted = isEventStarted;
		this.next = next;
	}

	public bool isStarted
	{
		get { return !disposed && isEventStarted(); }
	}

	public void Dispose()
	{
		disposed = true;
	}

	public Coroutine RunNext()
	{
		return CoroutineObserverEx.Run(next).ToCoroutine();
	}
}
