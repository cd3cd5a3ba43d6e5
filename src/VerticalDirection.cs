/// <summary>
/// Up and Down are 1 and -1, so negating one gives the other.
/// </summary>
public enum VerticalDirection
{
	Down = -1,
	Up = 1,
}
