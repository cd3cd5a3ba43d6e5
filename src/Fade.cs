/*
 * Full-screen image fader reached through the static In and Out. Each starts a coroutine on the
 * found instance that steps alpha once per frame, defaulting to FrameworkSetting's fade frame
 * count.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[RequireComponent(typeof(Image))]
public class Fade : UIFullScreenObject
{
	private static FindableComponentInstance<Fade> myInstance = new FindableComponentInstance<Fade>();

	protected override void PrepareFullScreen()
	{
		// As the last sibling, the fade image draws over the other UI under the same parent.
		transform.SetAsLastSibling();
	}

	public static Coroutine In()
	{
		return In(FrameworkSetting.GetFadeFrameCount());
	}

	public static Coroutine In(int frameCount)
	{
		return myInstance.GetInstance().FadeIn(frameCount);
	}

	public static Coroutine Out()
	{
		return Out(FrameworkSetting.GetFadeFrameCount());
	}
	public static Coroutine Out(int frameCount)
	{
		return myInstance.GetInstance().FadeOut(frameCount);
	}
	
	private Coroutine FadeIn(int frameCount)
	{
		return StartCoroutine(FadeInRoutine(frameCount));
	}

	private IEnumerator FadeInRoutine(int frameCount)
	{
		SetVisible(true);

		// With frameCount 16 this runs 17 frames, with alpha going 1, 0.9375 … 0, and then the
		// image is hidden.
		for (int i = 0; i <= frameCount; i++)
		{
			alpha = 1 - (float)i / frameCount;
			yield return null;
		}

		SetVisible(false);
	}

	private Coroutine FadeOut(int frameCount)
	{
		return StartCoroutine(FadeOutRoutine(frameCount));
	}

	private IEnumerator FadeOutRoutine(int frameCount)
	{
		SetVisible(true);

		for (int i = 0; i <= frameCount; i++)
		{
			// Fading out ends at alpha 1 and leaves the image visible, covering the screen until a
			// fade in.
			alpha = (float)i / frameCount;
			yield return null;
		}
	}
}
