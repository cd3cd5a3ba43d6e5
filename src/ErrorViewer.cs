/*
 * Adds the message of each logged error or exception to the front of the attached Text, and
 * unregisters the callback when destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ErrorViewer : MonoBehaviour
{
	void Awake()
	{
		Application.RegisterLogCallback(onRaiseLog);
	}

	void OnDestroy()
	{
		Application.RegisterLogCallback(null);
	}

	void onRaiseLog(string condition, string stackTrace, LogType type)
	{
		switch (type)
		{
		case LogType.Error:
		case LogType.Exception:
			GetComponent<Text>().text = condition + GetComponent<Text>().text;
			break;
		}
	}
}
