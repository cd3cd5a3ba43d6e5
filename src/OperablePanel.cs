/// <summary>
/// Sub-panel that takes its parent-prefixed name and then moves itself under the operable canvas.
/// </summary>
public class OperablePanel : SubPabelBase
{
	public override void Initialize(string parentName)
	{
		base.Initialize(parentName);

		OperableCanvas.Add(this);
	}
}
