/*
 * Parents a component under this canvas at its origin with unit scale.
 */
using UnityEngine;

public class PanelCanvasBase : MonoBehaviour
{
	public void AddComponent(Component component)
	{
		component.transform.SetParent(transform);
		// SetParent keeps the world transform by default, so scale and position are reset here.
		component.transform.localScale = Vector3.one;
		component.transform.localPosition = Vector3.zero;
	}
}
