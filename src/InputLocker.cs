using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blocks UI input by turning every GraphicRaycaster off or on.
/// </summary>
public static class InputLocker
{
	private static List<GraphicRaycaster> _rayCasters;
	private static List<GraphicRaycaster> rayCasters
	{
		get
		{
			// The raycasters are found on first use, and found again once one of them is destroyed,
			// as when another scene is loaded. Raycasters added later to the same scene are not
			// affected.
			if (_rayCasters == null || _rayCasters.Exists(o => o == null))
			{
				_rayCasters = new List<GraphicRaycaster>(UnityEngine.Object.FindObjectsOfType<GraphicRaycaster>());
			}

			return _rayCasters;
		}
	}

	public static void Lock()
	{
		rayCasters.ForEach(o =>
		{
			o.enabled = false;
		}
		);
	}

	public static void Unlock()
	{
		rayCasters.ForEach(o =>
		{
			o.enabled = true;
		}
		);
	}
}
