// Stand-in for UnityEngine.UI.Slider: its value is clamped to its range, and a change invokes
// onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float minValue;
		public float maxValue = 1;
		[SerializeField]
		private float current;
		[NonSerialized]
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();

		public float value
		{
			get { return current; }
			set
			{
				var clamped = Math.Min(Math.Max(value, minValue), maxValue);
				if (clamped != current)
				{
					current = clamped;
					onValueChanged.Invoke(clamped);
				}
			}
		}
	}
}
