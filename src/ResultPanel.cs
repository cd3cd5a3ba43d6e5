/*
 * Results panel. Initialize clones the row template. MainRoutine adds this run's score to the
 * table, fills every row and marks the new rank. It shows an interstitial ad once plays exceed the
 * ad interval. It then waits for close or Escape and returns home; share may be tapped any number
 * of times before that.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ResultPanel : ExtendedViewPabelBase
{
	public UIButton closeButton;
	public UIButton shareButton;
	public UILabel currentScoreLabel;
	public RankComponent rankOriginalObject;

	int playCount;

	List<RankComponent> ranks = new List<RankComponent>();

	protected override void Initialize()
	{
		base.Initialize();

		var parentTransform = rankOriginalObject.transform.parent;

		ranks.Add(rankOriginalObject);
		// The copies plus the original give one row for each rank the score table keeps.
		for (int i = 0; i < Score.rankCount - 1; ++i)
		{
			var rank = Instantiate(rankOriginalObject) as RankComponent;
			rank.transform.SetParent(parentTransform);
			rank.transform.localScale = Vector3.one;
			ranks.Add(rank);
		}
	}

	protected override IEnumerator MainRoutine()
	{
		var currentRank = Score.UpdateScore();
		currentScoreLabel.SetText("SCORE {0}", Score.currentScore);

		for (int i = 0; i < Score.rankCount; ++i)
		{
			// A rank of -1 means the score missed the table, so no row is marked.
			ranks[i].SetScore(i + 1, Score.GetScores()[i], i == currentRank);
		}

		playCount++;
		// Counts within this panel; with an interval of 3, the ad shows on the fourth result and
		// the count restarts.
		if (playCount > GameSetting.GetAdInterval())
		{
			new AdMobInterstitialController().Show();
			playCount = 0;
		}

		yield return FadeInGraphics();

		yield return CoroutineObserverEx.Run(SelectMenuItem()).ToCoroutine();

		yield return Fade.Out();

		PanelChanger.StartPanel(PanelNames.Home);
		Close();
	}

	IEnumerator SelectMenuItem()
	{
		while (true)
		{
			if (shareButton.IsTapped())
			{
				OpenShareMenu();
			}

			if (closeButton.IsTapped())
			{
				break;
			}

			if (Input.GetKeyDown(KeyCode.Escape))
			{
				break;
			}
			yield return null;
		}
	}
}
