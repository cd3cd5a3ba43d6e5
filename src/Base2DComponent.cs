/*
 * Base for 2D UI components; SetActive turns its whole GameObject on or off.
 */
using UnityEngine;

public abstract class Base2DComponent : MonoBehaviour
{
	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}
}
