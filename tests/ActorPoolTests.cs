/*
 * Checks that the shared pool gives out exactly the configured number of actors, and that
 * releasing one restores its parent, scale, rotation, color and sprite before handing it out
 * again.
 */
using UnityEngine;
using Xunit;

public class ActorPoolTests : GameTest
{
	[Fact]
	public void PoolHandsOutSettingCountAndResetsReleasedActors()
	{
		var pool = ActorPool.GetInstance();
		// Starting at 1 leaves one actor in the pool, so the next Get is the last that succeeds.
		for (int i = 1; i < ActorSetting.GetMaxActorCount(); i++)
		{
			Assert.NotNull(pool.Get());
		}
		var actor = pool.Get();
		Assert.Null(pool.Get());

		actor.SetParent(new GameObject("Elsewhere").transform);
		actor.horizontalDirection = HorizontalDirection.Left;
		actor.color = new Color(1, 0, 0);
		actor.SetAngle(30);
		actor.SetScale(2);
		actor.SetSprite(new Sprite());
		Assert.Equal(new Vector3(-2, 2, 1).ToString(), actor.transform.localScale.ToString());

		pool.Release(actor);
		Assert.Same(pool.transform, actor.transform.parent);
		Assert.Equal(Vector3.one.ToString(), actor.transform.localScale.ToString());
		Assert.Equal(Vector3.zero.ToString(), actor.transform.localEulerAngles.ToString());
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), actor.color);
		Assert.Null(actor.GetComponent<UnityEngine.UI.Image>().sprite);
		Assert.Same(actor, pool.Get());
	}
}
