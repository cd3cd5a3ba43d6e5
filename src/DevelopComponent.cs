using System.Collections.Generic;
using UnityEngine;

public class DevelopComponent : MonoBehaviour
{
	public List<GameObject> developObjects = new List<GameObject>();

	void Awake()
	{
		#if !UNITY_EDITOR
		if (Debug.isDebugBuild)
		{
			return;
		}
		foreach (GameObject developObject in developObjects)
		{
			developObject.SetActive(false);
		}
		#endif
	}
}
