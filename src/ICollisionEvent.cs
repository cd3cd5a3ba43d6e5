/*
 * Names two collision layers and a handler that is called with the two colliding actors.
 */
using System;

public interface ICollisionEvent
{
	Enum collisionLayer1 { get; }
	Enum collisionLayer2 { get; }

	void RaiseEvent(Actor object1, Actor object2);
}
