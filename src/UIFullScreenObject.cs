using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An image that covers the whole screen. Hiding it hides only its Image, so the GameObject's
/// coroutines go on.
/// </summary>
[RequireComponent(typeof(Image))]
[RequireComponent(typeof(RectTransform))]
public abstract class UIFullScreenObject : Base2DComponent
{
	protected float alpha
	{
		get { return GetComponent<Image>().color.a; }
		set
		{
			var color = GetComponent<Image>().color;
			color.a = value;
			GetComponent<Image>().color = color;
		}
	}

	void Awake()
	{
		GetComponent<RectTransform>().sizeDelta = FrameworkSetting.GetScreenSize();
		PrepareFullScreen();
	}

	protected virtual void PrepareFullScreen() { }

	public void SetVisible(bool visible)
	{
		GetComponent<Image>().enabled = visible;
	}
}
