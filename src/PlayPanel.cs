/*
 * Resets the score, then each frame updates the labels and steps the scene until the car is below
 * the fail height. Then it fades out and opens the results.
 */
using UnityEngine;
using System.Collections;

public class PlayPanel : ExtendedViewPabelBase
{
	public UILabel scoreLabel;
	public UILabel currentSpeedLabel;

	protected override IEnumerator MainRoutine()
	{
		scoreLabel.SetText(0);
		Score.currentScore = 0;
		FadeInGraphics();
		yield return null;

		while (true)
		{
			scoreLabel.SetText(Score.currentScore);
			currentSpeedLabel.SetText(GameSetting.GetCarSpeed());

			Manager3D.UpdateAll();
			if (Manager3D.IsFailed())
			{
				break;
			}
			yield return null;
		}
		yield return FadeOutGraphics();

		PanelChanger.StartPanel(PanelNames.Result);
		Close();
	}
}
