/// <summary>
/// Starts the panel of type T found through a FindableComponentInstance.
/// </summary>
public class PanelInstance<T> where T : ViewPanelBase
{
	private FindableComponentInstance<T> panelInstance = new FindableComponentInstance<T>();

	public void Start()
	{
		panelInstance.GetInstance().StartPanel();
	}
}
