using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pool whose work is done by the Implements that the subclass gives through GetMe.
/// </summary>
public abstract class ObjectPoolBase<T> : MonoBehaviour where T : class
{
	protected abstract Implements GetMe();

	/// <summary>
	/// Null when every pooled object is out.
	/// </summary>
	public T Get()
	{
		return GetMe().Get();
	}

	public void Release(T releasedObject)
	{
		GetMe().Release(releasedObject);
	}

	public abstract class Implements
	{
		private Component parent;
		private List<T> pool = new List<T>();

		public void Initialize(Component parent)
		{
			this.parent = parent;
			pool.AddRange(InitializePool(parent));
		}

		public T Get()
		{
			if (pool.Count == 0)
			{
				return null;
			}
			var pooledObject = pool[0];
			pool.RemoveAt(0);
			return pooledObject;
		}

		public void Release(T releasedObject)
		{
			OnRelease(parent, releasedObject);
			pool.Add(releasedObject);
		}

		protected abstract IEnumerable<T> InitializePool(Component parent);
		protected abstract void OnRelease(Component parent, T releasedObject);
	}
}
