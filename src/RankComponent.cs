/*
 * Fills one ranking row with its rank number, its score, and a marker enabled for the new entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankComponent : MonoBehaviour
{
	public Text rankTextLabel;
	public Text scoreValueLabel;
	public Text rankinLabel;

	public void SetScore(int rankNo, int score, bool isRankIn)
	{
		rankTextLabel.text = "Rank" + rankNo;
		scoreValueLabel.text = score.ToString();
		rankinLabel.enabled = isRankIn;
	}
}
