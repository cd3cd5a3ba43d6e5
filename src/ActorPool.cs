/*
 * Pools ActorComponent objects. The nested implementation supplies the pool's creation and release
 * steps: InitializePool builds hidden actors parented under the pool, and OnRelease resets one
 * that is handed back. Awake hands this pool to that implementation, and the base class reaches it
 * through GetMe.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorPool : ObjectPoolBase<ActorComponent>
{
	private ActorPoolImplements me = new ActorPoolImplements();
	
	private class ActorPoolImplements : Implements
	{
		protected override IEnumerable<ActorComponent> InitializePool(Component parent)
		{
			// Creates one actor per ActorSetting.GetMaxActorCount(). Each actor is built only when
			// the sequence is enumerated that far.
			for (int i = 0; i < ActorSetting.GetMaxActorCount(); i++)
			{
				var newActor = new GameObject().AddComponent<ActorComponent>();
				newActor.name = "Actor";
				newActor.SetParent(parent.transform);
				newActor.SetVisible(false);

				yield return newActor;
			}
		}

		/// <summary>
		/// Reparents the actor and resets its name, directions, pivot, tint, angle, scale and
		/// sprite, so the next user gets a known state.
		/// </summary>
		protected override void OnRelease(Component parent, ActorComponent releasedObject)
		{
			releasedObject.SetParent(parent.transform);
			releasedObject.name = "Actor";
			releasedObject.horizontalDirection = HorizontalDirection.Right;
			releasedObject.verticalDirection = VerticalDirection.Up;
			releasedObject.pivot = new Vector2(0.5f, 0.5f);
			releasedObject.color = new Color(0.5f, 0.5f, 0.5f);
			releasedObject.SetAngle(0);
			releasedObject.SetScale(1);
			releasedObject.SetSprite(null);
		}
	}

	private static GeneratableComponentInstance<ActorPool> myInstance = new GeneratableComponentInstance<ActorPool>();
	public static ActorPool GetInstance() { return myInstance.GetInstance(); }

	void Awake()
	{
		me.Initialize(this);
	}

	protected override ObjectPoolBase<ActorComponent>.Implements GetMe()
	{
		return me;
	}
}
