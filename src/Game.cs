/*
 * Sets a 60 fps target and runs a coroutine that yields once.
 */
using UnityEngine;
using System.Collections;

public class Game : MonoBehaviour
{
	void Awake()
	{
		Application.targetFrameRate = 60;
	}

	void Start()
	{
		StartCoroutine(MainRoutine());
	}

	IEnumerator MainRoutine()
	{
		yield return null;
	}
}
