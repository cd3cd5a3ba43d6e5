using UnityEngine;

/// <summary>
/// Like FindableComponentInstance, but creates a GameObject with a T when the scene has none.
/// </summary>
public class GeneratableComponentInstance<T> : FindableComponentInstance<T> where T : Component
{
	public new T GetInstance()
	{
		var instance = base.GetInstance();
		if (instance == null)
		{
			new GameObject(typeof(T).Name).AddComponent<T>();
			instance = base.GetInstance();
		}
		return instance;
	}
}
