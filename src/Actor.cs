using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Something that CollisionManager checks; the game that makes the actor gives its shape.
/// </summary>
public abstract class Actor : StreamableScriptBase
{
	/// <summary>
	/// Convex polygons in world coordinates.
	/// </summary>
	public abstract IEnumerable<Vector2[]> GetColliders();
}
