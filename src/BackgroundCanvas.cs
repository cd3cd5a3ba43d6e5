/*
 * Canvas that background panels attach to; the static Add reparents a component under the instance
 * found through myInstance.
 */
using UnityEngine;

public class BackgroundCanvas : PanelCanvasBase
{
	private static FindableComponentInstance<BackgroundCanvas> myInstance = new FindableComponentInstance<BackgroundCanvas>();
	public static void Add(Component component) { myInstance.GetInstance().AddComponent(component); }
}
