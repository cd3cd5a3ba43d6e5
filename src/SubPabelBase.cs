/*
 * Prefixes a sub-panel's name with its parent's, so "Title" and "Back" give "TitleBack".
 */
using UnityEngine;

public abstract class SubPabelBase : Base2DComponent
{
	public virtual void Initialize(string parentName)
	{
		gameObject.name = parentName + gameObject.name;
	}
}
