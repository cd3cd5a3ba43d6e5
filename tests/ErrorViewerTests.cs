/*
 * Checks that an exception thrown from a slider listener is shown ahead of an earlier logged
 * error, and that a plain log is left out.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ErrorViewerTests : GameTest
{
	[Fact]
	public void ErrorsAndExceptionsComeFirstAndLogsAreIgnored()
	{
		StartHome();
		Host.Log("first error. ", "", LogType.Error);
		Debug.Log("a plain log");
		Find<Slider>("MinSpeedSlider").onValueChanged.AddListener(o => throw new System.InvalidOperationException("bad value. "));
		Find<Slider>("MinSpeedSlider").value = 0.3f;
		Assert.Equal("InvalidOperationException: bad value. first error. ", Find<Text>("ErrorViewer").text);
	}
}
