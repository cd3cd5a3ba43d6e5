/*
 * Canvas that operable panels attach to; the static Add reparents a component under the instance
 * found through myInstance.
 */
using UnityEngine;

public class OperableCanvas : PanelCanvasBase
{
	private static FindableComponentInstance<OperableCanvas> myInstance = new FindableComponentInstance<OperableCanvas>();
	public static void Add(Component component) { myInstance.GetInstance().AddComponent(component); }
}
