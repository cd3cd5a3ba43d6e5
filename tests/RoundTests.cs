/*
 * Plays a round with automatic jumping and checks the score against the distance driven, the speed
 * range, a jump and a turn, and a fall that ends in the result screen.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest
{
	[Fact]
	public void RoundScoresSpeedsUpTurnsJumpsAndFallsIntoResult()
	{
		StartHome();
		var car = Object.FindObjectOfType<CarComponent>();
		var startDirection = car.GetDirectionVector();
		Host.Tap("StartButton");
		Assert.True(RunUntil(() => Shown("PlayForegroundPanel") && Score.currentScore >= 5, true));
		Host.RunFrame();

		// The start tile counts too, and a new tile comes under the car halfway past each centre.
		var progress = car.transform.position.z - car.transform.position.x;
		Assert.InRange(int.Parse(Find<Text>("ScoreLabel").text), (int)progress, (int)progress + 2);
		Assert.InRange(float.Parse(Find<Text>("CurrentSpeedLabel").text), 0.101f, 0.3f);

		var jumped = false;
		Assert.True(RunUntil(() =>
		{
			jumped |= car.model.localPosition.y > 0.5f;
			return jumped && car.GetDirectionVector().x != startDirection.x && Score.currentScore > 20;
		}, true));
		// After the jump and the turn, the car is back at ground height.
		Assert.True(car.transform.position.y == 0);

		Assert.True(RunUntil(() => Shown("ResultOperablePanel")));
		// The round ends as a failure, and the result label carries the final score.
		Assert.True(Manager3D.IsFailed());
		Assert.Equal("SCORE " + Score.currentScore, Find<Text>("CurrentScoreLabel").text);
	}
}
