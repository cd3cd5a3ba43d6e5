/*
 * Checks the generated track: tiles are added ahead and removed behind as the car drives, the
 * chaser keeps up with the car, and across twenty resets each track keeps its layout rules.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrackTests : GameTest
{
	[Fact]
	public void ChaserFollowsCarAndTriggersGrowAndTrimTrack()
	{
		StartHome();
		var generated = Count(output.ToString(), "GroundGenerator");
		Assert.True(generated > 0);
		// The start has 54 tiles, plus one for each logged generator run.
		Assert.Equal(54 + generated, Object.FindObjectsOfType<GroundComponent>().Length);

		// The first tile drops once the car has passed six more, and the destroyer takes it as soon
		// as it starts to fall.
		var firstTile = Object.FindObjectsOfType<GroundComponent>()[0];
		var lastHeight = 0f;
		var car = Object.FindObjectOfType<CarComponent>().transform;
		Host.Tap("StartButton");
		Assert.True(RunUntil(() =>
		{
			// Keeps the last height seen, because a destroyed component then compares equal to
			// null.
			lastHeight = firstTile == null ? lastHeight : firstTile.transform.position.y;
			return firstTile == null && car.position.z - car.position.x > 10;
		}, true));
		Assert.InRange(lastHeight, -1, 0);
		Assert.True(Count(output.ToString(), "GroundDestroyer") > 0);

		Host.RunFrame();
		var chaser = Object.FindObjectOfType<PlayerChaserComponent>().transform.position;
		// z minus x measures progress along the diagonal track, so the chaser must match the car
		// within 0.1.
		Assert.InRange(chaser.z - chaser.x, car.position.z - car.position.x - 0.1f, car.position.z - car.position.x + 0.1f);
	}

	[Fact]
	public void TrackFollowsItsRules()
	{
		StartHome();
		for (int round = 0; round < 20; round++)
		{
			Manager3D.ResetAll();
			Host.RunFrame();
			var tiles = Object.FindObjectsOfType<GroundComponent>();
			var directions = tiles.Select(o => o.GetDirection()).ToArray();
			Assert.All(directions.Take(4), o => Assert.Equal(directions[0], o));
			var solidRun = 0;
			for (int i = 0; i < tiles.Length - 1; i++)
			{
				var step = tiles[i + 1].GetLocalPosition() - tiles[i].GetLocalPosition();
				// Each tile's next neighbour sits exactly one step away in that tile's direction.
				Assert.Equal(GameSetting.GetDirectionVector(directions[i]).ToString(), step.ToString());
				var position = tiles[i].GetLocalPosition();
				Assert.InRange(position.x + position.z, -GameSetting.GetMapHalfWidth(), GameSetting.GetMapHalfWidth());
				if (i < 4)
				{
					continue;
				}
				var isTurn = directions[i] != directions[i - 1];
				// A hole never falls on a turn or right after another hole.
				Assert.False(tiles[i].IsHole() && (isTurn || tiles[i - 1].IsHole()));
				// Counts straight solid tiles since the last hole, holding the count on a turn,
				// and it must stay within the maximum hole interval.
				solidRun = tiles[i].IsHole() ? 0 : isTurn ? solidRun : solidRun + 1;
				Assert.InRange(solidRun, 0, GameSetting.GetMaxHoleInterval());
			}
		}
	}
}
