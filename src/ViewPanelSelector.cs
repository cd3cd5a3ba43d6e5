/*
 * Editor helper, run from the component's context menu, that lays the other panels out in a row
 * for viewing in the scene.
 */
using UnityEngine;

public class ViewPanelSelector : MonoBehaviour
{
	[ContextMenu("SelectPanel")]
	public void SelectPanel()
	{
		var myRectTransform = GetComponent<RectTransform>();
		var canvasScale = myRectTransform.sizeDelta;

		var scripts = FindObjectsOfType<ViewPanelSelector>();
		var index = 0;
		for (int i = 0; i < scripts.Length; i++)
		{
			var script = scripts[i];

			if (script == this)
			{
				continue;
			}

			// Uses this panel's size as the step: at 640x1136 the others land at (0, -1136), (640,
			// -1136) and so on, while this panel goes to the origin.
			script.SortSceneInEditor(canvasScale, index);
			index++;
		}

		myRectTransform.localPosition = Vector3.zero;
	}

	private void SortSceneInEditor(Vector2 canvasSize, int index)
	{
		var myRectTransform = GetComponent<RectTransform>();
		myRectTransform.anchoredPosition = new Vector2(canvasSize.x * index, -canvasSize.y);
	}
}
