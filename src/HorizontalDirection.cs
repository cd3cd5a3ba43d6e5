/// <summary>
/// Opposite directions are opposite numbers, so negating one reverses it.
/// </summary>
public enum HorizontalDirection
{
	Left = -1,
	Right = 1,
}
