/*
 * First panel. On a Windows player it sets a 640×1136 window, fades in, then waits for the logo
 * time or a start tap, whichever comes first. It then fades out and opens the home panel.
 */
using UnityEngine;
using System.Collections;

public class WakeupPanel : ExtendedViewPabelBase
{
	public UIButton startButton;

	protected override IEnumerator MainRoutine()
	{
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			Screen.SetResolution(640, 1136, false);
		}

		yield return Fade.In();

		yield return CoroutineObserverEx.Run(WaitTitleRoutine()).ToCoroutine();

		yield return Fade.Out();

		PanelChanger.StartPanel(PanelNames.Home);
		Close();
	}

	IEnumerator WaitTitleRoutine()
	{
		float waitTime = GameSetting.GetPublisherLogoShowTime();
		using (var timer = new CoroutineRealTimer(waitTime))
		{
			while (timer.isRunning)
			{
				if (startButton.IsTapped())
				{
					break;
				}
				yield return null;
			}
		}
	}
}
