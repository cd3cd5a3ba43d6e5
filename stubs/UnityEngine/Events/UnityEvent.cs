// Stand-in for UnityEngine.Events.UnityEvent and UnityEvent<T0>: the listeners that a UI element
// calls; an exception in one is logged and the others still run.
using System;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		private Action listeners;

		public void AddListener(Action call)
		{
			listeners += call;
		}

		public void Invoke()
		{
			foreach (Action call in listeners?.GetInvocationList() ?? new Delegate[0])
			{
				Host.Run(call);
			}
		}
	}

	public class UnityEvent<T0>
	{
		private Action<T0> listeners;

		public void AddListener(Action<T0> call)
		{
			listeners += call;
		}

		public void Invoke(T0 arg0)
		{
			foreach (Action<T0> call in listeners?.GetInvocationList() ?? new Delegate[0])
			{
				Host.Run(() => call(arg0));
			}
		}
	}
}
