// Stand-in for UnityEngine.Transform: position, scale and angles in the hierarchy. World positions
// compose the parents' positions and scales; no rotation is applied to them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + Scale(parent.lossyScale, localPosition); }
			set { localPosition = parent == null ? value : Divide(value - parent.position, parent.lossyScale); }
		}

		internal Vector3 lossyScale
		{
			get { return parent == null ? localScale : Scale(parent.lossyScale, localScale); }
		}

		public void SetParent(Transform newParent)
		{
			var wasActive = gameObject.activeInHierarchy;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			parentTransform?.children.Add(this);
			if (!wasActive && gameObject.activeInHierarchy)
			{
				Host.Wake(gameObject);
			}
		}

		public void SetAsLastSibling()
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
				parentTransform.children.Add(this);
			}
		}

		/// <summary>
		/// Hands this transform's values and place in the hierarchy to the one that replaces it.
		/// </summary>
		internal void MoveTo(Transform other)
		{
			other.localPosition = localPosition;
			other.localScale = localScale;
			other.localEulerAngles = localEulerAngles;
			other.parentTransform = parentTransform;
			if (parentTransform != null)
			{
				parentTransform.children[parentTransform.children.IndexOf(this)] = other;
			}
			other.children.AddRange(children);
			children.ForEach(o => o.parentTransform = other);
			children.Clear();
			destroyed = true;
		}

		private static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		private static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
		}
	}
}
