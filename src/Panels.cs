/*
 * Scene entry point: sets the target frame rate on Awake, then on Start runs the debug or release
 * first panel depending on the build type; an unset one starts nothing.
 */
using UnityEngine;

public class Panels : MonoBehaviour
{
	[SerializeField]
	private ViewPanelBase releaseFirstPanel;
	[SerializeField]
	private ViewPanelBase debugFirstPanel;

	void Awake()
	{
		Application.targetFrameRate = FrameworkSetting.GetFrameRate();
	}

	void Start()
	{
		if (Debug.isDebugBuild)
		{
			if (debugFirstPanel == null)
			{
				return;
			}
			debugFirstPanel.StartPanel();
		}
		else
		{
			if (releaseFirstPanel == null)
			{
				return;
			}
			releaseFirstPanel.StartPanel();
		}
	}
}
