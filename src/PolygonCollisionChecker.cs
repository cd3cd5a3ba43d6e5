/*
 * Tests two convex polygons for overlap by the separating axis method. It tries each edge of
 * either polygon as an axis, projects both polygons onto it, and compares the two intervals.
 */
using UnityEngine;

public static class PolygonCollisionChecker
{
	/// <summary>
	/// Two convex polygons overlap when no edge normal of either separates them. Polygons that only
	/// touch are apart.
	/// </summary>
	public static bool Check(Vector2[] polygon1, Vector2[] polygon2)
	{
		return !HasSeparatingAxis(polygon1, polygon2) && !HasSeparatingAxis(polygon2, polygon1);
	}

	private static bool HasSeparatingAxis(Vector2[] polygon, Vector2[] other)
	{
		for (int i = 0; i < polygon.Length; i++)
		{
			var from = polygon[i];
			var to = polygon[(i + 1) % polygon.Length];
			// The edge is turned a quarter turn and not normalised: the edge from (0,0) to (1,0)
			// gives the axis (0,1). Both polygons are projected onto the same axis, so the length
			// does not matter.
			var axis = new Vector2(from.y - to.y, to.x - from.x);

			float min1, max1, min2, max2;
			Project(polygon, axis, out min1, out max1);
			Project(other, axis, out min2, out max2);
			if (max1 <= min2 || max2 <= min1)
			{
				return true;
			}
		}
		return false;
	}

	private static void Project(Vector2[] polygon, Vector2 axis, out float min, out float max)
	{
		min = float.MaxValue;
		max = float.MinValue;
		foreach (var point in polygon)
		{
			var projection = point.x * axis.x + point.y * axis.y;
			min = projection < min ? projection : min;
			max = projection > max ? projection : max;
		}
	}
}
