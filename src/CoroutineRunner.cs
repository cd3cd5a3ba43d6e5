using System.Collections;

/// <summary>
/// Runs until the routine it wraps has ended.
/// </summary>
public class CoroutineRunner : IRunner
{
	public bool isRunning
	{
		get { return !isEnd; }
	}

	public bool isEnd { get; private set; }

	public IEnumerator Run(IEnumerator routine)
	{
		while (routine.MoveNext())
		{
			yield return routine.Current;
		}
		isEnd = true;
	}
}
