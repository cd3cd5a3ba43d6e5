using System;

public static class Rnd
{
	private static Random random = new Random();

	/// <summary>
	/// An int from min up to, but not including, max.
	/// </summary>
	public static int Between(int min, int max)
	{
		return random.Next(min, max);
	}

	public static T ChooseEnum<T>()
	{
		var values = Enum.GetValues(typeof(T));
		return (T)values.GetValue(random.Next(values.Length));
	}
}
