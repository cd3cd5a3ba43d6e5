/*
 * Title panel. Preparation binds three sliders to GameSetting, so moving them sets the minimum
 * speed, maximum speed and speed-up time directly. MainRoutine shows the best score, prepares ads,
 * resets the 3D scene and fades in. It then waits for the start button before opening the play
 * panel and closing.
 */
using UnityEngine;
using System.Collections;

public class HomePanel : ExtendedViewPabelBase
{
	public UIButton startButton;
	public UILabel bestScoreLabel;
	public UISlider minSpeedSlider;
	public UILabel minSpeedLabel;
	public UISlider maxSpeedSlider;
	public UILabel maxSpeedLabel;
	public UISlider timeSlider;
	public UILabel timeLabel;

	protected override void Preparation()
	{
		minSpeedSlider.valueLabel = minSpeedLabel;
		minSpeedSlider.value = GameSetting.GetMinCarSpeed();
		minSpeedSlider.OnValueChanged += GameSetting.SetMinCarSpeed;

		maxSpeedSlider.valueLabel = maxSpeedLabel;
		maxSpeedSlider.value = GameSetting.GetMaxCarSpeed();
		maxSpeedSlider.OnValueChanged += GameSetting.SetMaxCarSpeed;

		timeSlider.valueLabel = timeLabel;
		timeSlider.value = GameSetting.GetSpeedUpTime();
		timeSlider.OnValueChanged += GameSetting.SetSpeedUpTime;
	}

	protected override IEnumerator MainRoutine()
	{
		bestScoreLabel.SetText(Score.GetBestScore());

		new AdMobInterstitialController().Request();
		new AdMobBannerController().Show();

		Manager3D.ResetAll();
		yield return FadeInGraphics(1);
		yield return Fade.In();

		yield return CoroutineObserverEx.Run(SelectMenuItem()).ToCoroutine();

		PanelChanger.StartPanel(PanelNames.Play);

		yield return FadeOutGraphics();
		Close();
	}

	IEnumerator SelectMenuItem()
	{
		while (true)
		{
			if (startButton.IsTapped())
			{
				break;
			}

			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// Escape waits on Quit and then goes back to polling the start button.
				yield return Quit();
			}
			yield return null;
		}
	}
}
