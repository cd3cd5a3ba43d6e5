/*
 * Checks that selecting Home puts it at the origin and lays the other panels out in a row one
 * screen below, 640 units apart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PanelTests : GameTest
{
	[Fact]
	public void SelectorLaysOtherPanelsOutBelowSelected()
	{
		StartHome();
		Find<ViewPanelSelector>("Home").SelectPanel();
		var others = Object.FindObjectsOfType<ViewPanelSelector>().Where(o => o.name != "Home");
		Assert.Equal(new[] { "(0.00, -1136.00, 0.00)", "(640.00, -1136.00, 0.00)", "(1280.00, -1136.00, 0.00)" }, others.Select(o => o.transform.localPosition.ToString()));
		Assert.Equal(Vector3.zero.ToString(), Find<ViewPanelSelector>("Home").transform.localPosition.ToString());
	}
}
