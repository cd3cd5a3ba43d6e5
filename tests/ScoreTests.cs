/*
 * A tying score is reported at place 1, ahead of the earlier sevens, and pushes the last entry
 * out. A score below the table returns -1 and changes nothing.
 */
using System.Linq;
using Xunit;

public class ScoreTests : GameTest
{
	[Fact]
	public void TieRanksAboveEarlierAndLowScoreChangesNothing()
	{
		Score.scores = new[] { 9, 7, 7, 5, 4, 3, 3, 2, 2, 1 }.ToList();
		Score.currentScore = 7;
		Assert.Equal(1, Score.UpdateScore());
		Assert.Equal(new[] { 9, 7, 7, 7, 5, 4, 3, 3, 2, 2 }, Score.GetScores());

		Score.currentScore = 1;
		Assert.Equal(-1, Score.UpdateScore());
		Assert.Equal(new[] { 9, 7, 7, 7, 5, 4, 3, 3, 2, 2 }, Score.GetScores());
	}
}
