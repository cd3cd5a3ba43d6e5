// Stand-in for UnityEngine.ContextMenu: an editor menu entry; there is no editor here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}
