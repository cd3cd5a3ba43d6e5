/*
 * Keeps a ten-entry score table, read from PlayerPrefs keys BESTSCORE0 to BESTSCORE9 when the
 * class is first used, plus the current run's score.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public static class Score
{
	public const int rankCount = 10;
	const string bestScorePrefsName = "BESTSCORE";
	public static List<int> scores;
	public static int currentScore;

	static Score()
	{
		scores = new List<int>();
		for (int i = 0; i < rankCount; ++i)
		{
			scores.Add(PlayerPrefs.GetInt(bestScorePrefsName + i, 0));
		}
	}

	public static List<int> GetScores()
	{
		return scores;
	}

	public static int GetBestScore()
	{
		return scores[0];
	}

	/// <summary>
	/// Finds the first slot the run ties or beats, shifts lower entries down and drops the last
	/// one, stores the score and saves all ten. It returns that index, or -1. A score of 5 against
	/// 9, 5, 2 returns 1 and moves the old 5 to index 2.
	/// </summary>
	public static int UpdateScore()
	{
		var getIn = new Func<int>(() =>
			{
				for (int i = 0; i < rankCount; ++i)
				{
					if (currentScore >= scores[i])
					{
						return i;
					}
				}
				return -1;
			});
		var rankIndex = getIn();

		if (rankIndex == -1)
		{
			return -1;
		}
		for (int i = rankCount - 1; rankIndex < i; --i)
		{
			scores[i] = scores[i - 1];
		}
		scores[rankIndex] = currentScore;

		for (int i = 0; i < rankCount; ++i)
		{
			PlayerPrefs.SetInt(bestScorePrefsName + i, scores[i]);
		}
		return rankIndex;
	}
}
