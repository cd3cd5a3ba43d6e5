/// <summary>
/// Sub-panel that takes its parent-prefixed name and then moves itself under the background canvas.
/// </summary>
public class BackgroundPanel : SubPabelBase
{
	public override void Initialize(string parentName)
	{
		base.Initialize(parentName);

		BackgroundCanvas.Add(this);
	}
}
