/// <summary>
/// Three phases a car can be in: Run, Jump and Fall.
/// </summary>
public enum CarPhase
{
	Run,
	Jump,
	Fall,
}
