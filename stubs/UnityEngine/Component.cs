// Stand-in for UnityEngine.Component: a part attached to a GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			CollectInChildren(transform, found);
			return found.ToArray();
		}

		private static void CollectInChildren<T>(Transform node, List<T> found)
		{
			found.AddRange(node.gameObject.GetComponents<T>());
			foreach (var child in node.children)
			{
				if (child.gameObject.activeSelf)
				{
					CollectInChildren(child, found);
				}
			}
		}
	}
}
