/// <summary>
/// The panels' GameObject names, as PanelChanger finds them.
/// </summary>
public enum PanelNames
{
	Home,
	Play,
	Result,
}
