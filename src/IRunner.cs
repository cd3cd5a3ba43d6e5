/// <summary>
/// Something that runs over frames, such as a routine or a timer.
/// </summary>
public interface IRunner
{
	bool isRunning { get; }
	bool isEnd { get; }
}
