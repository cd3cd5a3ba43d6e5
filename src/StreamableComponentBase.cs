/*
 * Component node in a tree of IStreamable children. Each Start*Stream call runs this node's own
 * hook, drops disposed children, and then passes the call down to the rest. Dispose only sets a
 * flag; the game object is destroyed when isDisposed is next read, which the parent's pruning
 * does.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public abstract class StreamableComponentBase : MonoBehaviour, IDisposable, IStreamable
{
	private List<IStreamable> streamables = new List<IStreamable>();

	public bool isDisposed
	{
		get
		{
			// Once disposed, every read calls Destroy; Unity defers the actual destruction until
			// after the current frame's update.
			if (_isDisposed)
			{
				Destroy(gameObject);
			}

			return _isDisposed;
		}
		private set
		{
			_isDisposed = value;
		}
	}
	private bool _isDisposed;

	public T BindStream<T>(T streamable)
		where T : IStreamable
	{
		streamables.Add(streamable);
		return streamable;
	}

	public void StartResetStream()
	{
		ResetStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartResetStream());
	}

	public void StartStartStream()
	{
		StartStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartStartStream());
	}

	public void StartUpdateStream()
	{
		// Update and fixed update stop once the node is disposed, while reset, start and close
		// still run.
		if (_isDisposed)
		{
			return;
		}

		UpdateStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartUpdateStream());
	}
	public void StartFixedUpdateStream()
	{
		if (_isDisposed)
		{
			return;
		}

		FixedUpdateStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartFixedUpdateStream());
	}

	public void StartCloseStream()
	{
		CloseStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartCloseStream());
	}

	protected virtual void ResetStream() { }
	protected virtual void StartStream() { }
	protected virtual void UpdateStream() { }
	protected virtual void FixedUpdateStream() { }
	protected virtual void CloseStream() { }

	public void Dispose()
	{
		isDisposed = true;
	}
}
