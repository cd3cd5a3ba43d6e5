// Stand-in for UnityEngine.Coroutine: a routine that Host resumes once a frame, or when the
// coroutine it waits for has ended.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		private readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		internal Coroutine waitFor;
		internal int resumedFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool canResume
		{
			get { return resumedFrame != Time.frameCount && (waitFor == null || owner == null); }
		}

		internal void Step()
		{
			resumedFrame = Time.frameCount;
			waitFor = null;
			var running = false;
			if (owner != null)
			{
				try
				{
					running = routine.MoveNext();
				}
				catch (Exception e)
				{
					Host.LogException(e);
				}
			}

			if (running)
			{
				// Every other yield waits one frame here, even WaitForSeconds, unlike Unity.
				var next = routine.Current as Coroutine;
				if (next != null && !next.done)
				{
					waitFor = next;
				}
				return;
			}

			done = true;
			foreach (var waiter in Host.coroutines.ToArray())
			{
				if (waiter.waitFor == this)
				{
					waiter.Step();
				}
			}
		}
	}
}
