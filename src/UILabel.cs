/*
 * Sets its Text component's text, either from any object's ToString or from a format string.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class UILabel : Base2DComponent
{
	public void SetText(object value)
	{
		GetComponent<Text>().text = value.ToString();
	}

	public void SetText(string format, params object[] args)
	{
		GetComponent<Text>().text = string.Format(format, args);
	}
}
