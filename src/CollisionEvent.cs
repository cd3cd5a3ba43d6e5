/*
 * Pairs two collision layers with a typed handler that CollisionManager calls for each overlapping
 * actor pair.
 */
using System;

public class CollisionEvent<C1, C2> : ICollisionEvent
	where C1 : Actor
	where C2 : Actor
{
	private readonly Action<C1, C2> collisionAction;

	public CollisionEvent(Enum collisionLayer1, Enum collisionLayer2, Action<C1, C2> collisionAction)
	{
		this.collisionLayer1 = collisionLayer1;
		this.collisionLayer2 = collisionLayer2;
		this.collisionAction = collisionAction;
	}

	public Enum collisionLayer1 { get; private set; }
	public Enum collisionLayer2 { get; private set; }

	public void RaiseEvent(Actor object1, Actor object2)
	{
		// The as casts pass null for an actor that is not of type C1 or C2 instead of throwing.
		collisionAction(object1 as C1, object2 as C2);
	}
}
