/*
 * Canvas that foreground panels attach to; the static Add reparents a component under the instance
 * found through myInstance.
 */
using UnityEngine;

public class ForegroundCanvas : PanelCanvasBase
{
	private static FindableComponentInstance<ForegroundCanvas> myInstance = new FindableComponentInstance<ForegroundCanvas>();
	public static void Add(Component component) { myInstance.GetInstance().AddComponent(component); }
}
