using UnityEngine;

public static class VectorEx
{
	/// <summary>
	/// The 2D cross product, a.x * b.y - a.y * b.x.
	/// </summary>
	public static float Cross(Vector2 a, Vector2 b)
	{
		return a.x * b.y - a.y * b.x;
	}
}
