// Stand-in for UnityEngine.Object: the engine's base of everything in the world. A destroyed object
// compares equal to null, as in the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static void Destroy(Object target)
		{
			Host.destroyQueue.Add(target);
		}

		public static void DestroyImmediate(Object target)
		{
			Host.DestroyNow(target);
		}

		public static Object Instantiate(Object original)
		{
			return Host.Clone(original);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var found = new List<T>();
			foreach (var gameObject in Host.objects)
			{
				if (gameObject.activeInHierarchy)
				{
					found.AddRange(gameObject.GetComponents<T>());
				}
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			var found = FindObjectsOfType<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public static bool operator ==(Object a, Object b)
		{
			var aIsNull = a is null || a.destroyed;
			var bIsNull = b is null || b.destroyed;
			return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			// Equals is reference identity here, so a destroyed object never equals null, whereas
			// Unity's Equals does.
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
