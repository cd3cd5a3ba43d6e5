/*
 * Checks that each stream phase runs on a parent and then on its bound child. A disposed child is
 * dropped from later passes, and a component child is also destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StreamTests : GameTest
{
	/// <summary>
	/// Logs each phase by name into a shared list, so the call order across parent and child can be
	/// compared.
	/// </summary>
	private class Node : StreamableScriptBase
	{
		private string name;
		private List<string> calls;

		public Node(string name, List<string> calls)
		{
			this.name = name;
			this.calls = calls;
		}

		protected override void ResetStream() { calls.Add(name + " reset"); }
		protected override void StartStream() { calls.Add(name + " start"); }
		protected override void UpdateStream() { calls.Add(name + " update"); }
		protected override void FixedUpdateStream() { calls.Add(name + " fixed"); }
		protected override void CloseStream() { calls.Add(name + " close"); }
	}

	private class ComponentNode : StreamableComponentBase
	{
	}

	[Fact]
	public void PhasesReachChildrenAfterParentAndDisposedArePruned()
	{
		var calls = new List<string>();
		var parent = new Node("parent", calls);
		// BindStream returns the child, which is kept so it can be disposed later.
		var child = parent.BindStream(new Node("child", calls));
		parent.StartResetStream();
		parent.StartStartStream();
		parent.StartUpdateStream();
		parent.StartFixedUpdateStream();
		parent.StartCloseStream();
		Assert.Equal(new[] { "parent reset", "child reset", "parent start", "child start", "parent update", "child update", "parent fixed", "child fixed", "parent close", "child close" }, calls);

		child.Dispose();
		calls.Clear();
		parent.StartUpdateStream();
		// The disposed child is pruned on this pass and gets no update.
		Assert.Equal(new[] { "parent update" }, calls);
	}

	[Fact]
	public void DisposedComponentIsDestroyedWhenPruned()
	{
		var parent = new Node("parent", new List<string>());
		var child = parent.BindStream(new GameObject("Child").AddComponent<ComponentNode>());
		child.Dispose();
		parent.StartUpdateStream();
		// The destroy takes effect only after a frame, and only then does the child compare equal
		// to null.
		Host.RunFrame();
		Assert.True(child == null);
	}
}
