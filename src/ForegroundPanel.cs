/// <summary>
/// Sub-panel that takes its parent-prefixed name and then moves itself under the foreground canvas.
/// </summary>
public class ForegroundPanel : SubPabelBase
{
	public override void Initialize(string parentName)
	{
		base.Initialize(parentName);

		ForegroundCanvas.Add(this);
	}
}
