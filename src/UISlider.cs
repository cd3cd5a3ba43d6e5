using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the slider's value on its label and raises OnValueChanged whenever the value changes.
/// </summary>
[RequireComponent(typeof(Slider))]
public class UISlider : Base2DComponent
{
	public UILabel valueLabel;

	public event Action<float> OnValueChanged = _ => { };

	public float value
	{
		get { return GetComponent<Slider>().value; }
		set { GetComponent<Slider>().value = value; }
	}

	void Awake()
	{
		GetComponent<Slider>().onValueChanged.AddListener(o =>
		{
			if (valueLabel != null)
			{
				valueLabel.SetText(o);
			}
			OnValueChanged(o);
		});
	}
}
