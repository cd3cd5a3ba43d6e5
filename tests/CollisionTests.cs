/*
 * Checks collision events and the polygon overlap test, using unit squares as actors. An event
 * fires once per overlapping pair across the two layers and stops once an actor is disposed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CollisionTests
{
	private enum Layer
	{
		Player,
		Enemy,
	}

	private class Square : Actor
	{
		private float x;

		public Square(float x)
		{
			this.x = x;
		}

		public override IEnumerable<Vector2[]> GetColliders()
		{
			// Unit square from (x, 0) to (x + 1, 1), so the squares at 0 and 0.5 overlap by half
			// and the one at 5 is clear.
			yield return new[] { new Vector2(x, 0), new Vector2(x + 1, 0), new Vector2(x + 1, 1), new Vector2(x, 1) };
		}
	}

	[Fact]
	public void EventFiresOncePerOverlappingPairOfLiveActors()
	{
		var manager = new CollisionManager();
		var hits = new List<string>();
		var player = new Square(0);
		var near = new Square(0.5f);
		var far = new Square(5);
		manager.RegisterCollisionEvent<Square, Square>(Layer.Player, Layer.Enemy, (a, b) => hits.Add((a == player) + " " + (b == near)));
		manager.AddCollider(player, Layer.Player);
		manager.AddCollider(near, Layer.Enemy);
		manager.AddCollider(far, Layer.Enemy);

		manager.ManagedCheckCollision();
		// Only the player and the near square overlap, so there is one hit, with both arguments in
		// registration order.
		Assert.Equal(new[] { "True True" }, hits);

		near.Dispose();
		manager.ManagedCheckCollision();
		Assert.Single(hits);
	}

	[Fact]
	public void PolygonsOverlapOnlyWhenTheyShareArea()
	{
		var square = new Square(0).GetColliders();
		foreach (var polygon in square)
		{
			var triangle = new[] { new Vector2(0.5f, 0.5f), new Vector2(3, 0.5f), new Vector2(3, 3) };
			var apart = new[] { new Vector2(2, 2), new Vector2(3, 2), new Vector2(3, 3) };
			var touching = new[] { new Vector2(1, 0), new Vector2(2, 0), new Vector2(2, 1) };
			Assert.True(PolygonCollisionChecker.Check(polygon, triangle));
			Assert.False(PolygonCollisionChecker.Check(polygon, apart));
			// This triangle shares only the edge x = 1 with the square, so touching edges do not
			// count as overlap.
			Assert.False(PolygonCollisionChecker.Check(polygon, touching));
		}
	}
}
