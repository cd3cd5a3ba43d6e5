using System.Collections;
using UnityEngine;

public static class CoroutineObserverEx
{
	private static GeneratableComponentInstance<CoroutineObserver> observer = new GeneratableComponentInstance<CoroutineObserver>();

	public static IRunner Run(IEnumerator routine)
	{
		var runner = new CoroutineRunner();
		StartCoroutine(runner.Run(routine));
		return runner;
	}

	/// <summary>
	/// The coroutine ends once the runner has stopped running, so a routine can yield it.
	/// </summary>
	public static Coroutine ToCoroutine(this IRunner runner)
	{
		return StartCoroutine(WaitRoutine(runner));
	}

	private static Coroutine StartCoroutine(IEnumerator routine)
	{
		return observer.GetInstance().StartCoroutine(routine);
	}

	private static IEnumerator WaitRoutine(IRunner runner)
	{
		while (runner.isRunning)
		{
			yield return null;
		}
	}
}
