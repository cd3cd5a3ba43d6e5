/*
 * Keeps actors grouped by collision layer, along with a list of registered layer-pair events. Each
 * ManagedCheckCollision call tests every actor of one layer against every actor of the other with
 * PolygonCollisionChecker and raises the event for each pair that overlaps.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CollisionManager
{
	private List<ICollisionEvent> collisionEvents = new List<ICollisionEvent>();
	private Dictionary<Enum, List<Actor>> colliders = new Dictionary<Enum, List<Actor>>();

	public CollisionEvent<C1, C2> RegisterCollisionEvent<C1, C2>(Enum collisionLayer1, Enum collisionLayer2, Action<C1, C2> collisionAction)
		where C1 : Actor
		where C2 : Actor
	{
		var newCollisionEvent = new CollisionEvent<C1, C2>(collisionLayer1, collisionLayer2, collisionAction);
		collisionEvents.Add(newCollisionEvent);
		return newCollisionEvent;
	}

	public void AddCollider(Actor actor, Enum collisionLayer)
	{
		GetColliders(collisionLayer).Add(actor);
	}

	public void ManagedCheckCollision()
	{
		collisionEvents.ForEach(CheckCollision);
	}

	private void CheckCollision(ICollisionEvent collisionEvent)
	{
		// Disposed actors are pruned before the nested loops start, because removing from a list
		// while a foreach walks it would throw.
		GetColliders(collisionEvent.collisionLayer1).RemoveAll(o => o.isDisposed);
		GetColliders(collisionEvent.collisionLayer2).RemoveAll(o => o.isDisposed);

		// When both layers are the same enum value, both loops walk one list, so each actor is
		// also paired with itself and each pair is raised in both orders.
		foreach (var actor1 in GetColliders(collisionEvent.collisionLayer1))
		{
			foreach (var actor2 in GetColliders(collisionEvent.collisionLayer2))
			{
				var colliders1 = actor1.GetColliders();
				var colliders2 = actor2.GetColliders();

				// Stops at the first overlapping collider pair, so an actor pair raises the event
				// at most once per check.
				bool collision = false;
				foreach (var collider1 in colliders1)
				{
					foreach (var collider2 in colliders2)
					{
						collision = PolygonCollisionChecker.Check(collider1, collider2);
						if (collision)
						{
							break;
						}
					}

					if (collision)
					{
						break;
					}
				}

				if (collision)
				{
					collisionEvent.RaiseEvent(actor1, actor2);
				}
			}
		}
	}

	/// <summary>
	/// Creates an empty list the first time a layer is used, so layers need no registration.
	/// </summary>
	private List<Actor> GetColliders(Enum collisionLayer)
	{
		if (!colliders.ContainsKey(collisionLayer))
		{
			colliders.Add(collisionLayer, new List<Actor>());
		}

		return colliders[collisionLayer];
	}
}
