using UnityEngine;

/// <summary>
/// The settings asset T, loaded from Resources by its type's name, or made with its defaults when
/// there is no such asset.
/// </summary>
public class SettingInstance<T> where T : ScriptableObject
{
	private T instance;

	public T GetInstance()
	{
		if (instance == null)
		{
			instance = Resources.Load<T>(typeof(T).Name);
		}
		if (instance == null)
		{
			instance = ScriptableObject.CreateInstance<T>();
		}
		return instance;
	}
}
