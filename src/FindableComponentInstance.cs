using UnityEngine;

/// <summary>
/// The one T in the scene, found on first use and found again once it is destroyed.
/// </summary>
public class FindableComponentInstance<T> where T : Component
{
	private T instance;

	public T GetInstance()
	{
		if (instance == null)
		{
			instance = Object.FindObjectOfType<T>();
		}
		return instance;
	}
}
