/*
 * A tree of lifecycle handlers. Each Start call runs this node's own hook, removes disposed
 * children, then passes the same call to the remaining children in binding order. BindStream adds
 * a child and returns it. Dispose only sets a flag, and the parent drops the node on its next
 * pass.
 */
using System;
using System.Collections.Generic;
public abstract class StreamableScriptBase : IDisposable, IStreamable
{
	protected StreamableScriptBase()
	{
	}

	public bool isDisposed
	{
		get;
		private set;
	}

	public T BindStream<T>(T streamable) where T : IStreamable
	{
		streamables.Add(streamable);
		return streamable;
	}

	public void StartResetStream()
	{
		ResetStream();
		// Removal happens after the own hook, so a child disposed inside that hook is skipped in
		// the same pass.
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
		UpdateStream();
		streamables.RemoveAll(o => o.isDisposed);
		streamables.ForEach(o => o.StartUpdateStream());
	}

	public void StartFixedUpdateStream()
	{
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

	public void Dispose()
	{
		isDisposed = true;
	}

	protected virtual void ResetStream()
	{

	}

	protected virtual void StartStream()
	{

	}

	protected virtual void UpdateStream()
	{

	}

	protected virtual void FixedUpdateStream()
	{

	}

	protected virtual void CloseStream()
	{

	}

	List<IStreamable> streamables = new List<IStreamable>();
}
