// Stand-in for UnityEngine.UI.Button: Host.Tap invokes onClick.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		[NonSerialized]
		public UnityEvent onClick = new UnityEvent();
	}
}
