/// <summary>
/// Gives the smaller float; when a is not less than b, including any NaN comparison, it gives b.
/// </summary>
public static class FloatEx
{
	public static float Min(float a, float b)
	{
		return a < b ? a : b;
	}
}
