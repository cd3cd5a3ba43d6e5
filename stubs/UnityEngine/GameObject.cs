// Stand-in for UnityEngine.GameObject: an object of the scene, with its components and its place in
// the hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isActiveSelf = true;
		private string objectName;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			objectName = name;
			Host.objects.Add(this);
			Attach(new Transform());
		}

		public override string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return isActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get { return isActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Deactivating calls nothing here, whereas Unity runs OnDisable on the object's
			// behaviours.
			var wasActive = activeInHierarchy;
			isActiveSelf = value;
			if (!wasActive && activeInHierarchy)
			{
				Host.Wake(this);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(required.type) == null)
				{
					AddComponent(required.type);
				}
			}

			if (type == typeof(RectTransform))
			{
				if (!(transform is RectTransform))
				{
					var rectTransform = new RectTransform();
					transform.MoveTo(rectTransform);
					components.Remove(transform);
					components.Insert(0, rectTransform);
					rectTransform.owner = this;
					transform = rectTransform;
				}
				return transform;
			}

			var component = (Component)Activator.CreateInstance(type, true);
			Attach(component);
			if (activeInHierarchy && component is MonoBehaviour behaviour)
			{
				Host.WakeBehaviour(behaviour);
			}
			return component;
		}

		internal void Attach(Component component)
		{
			component.owner = this;
			components.Add(component);
			if (component is Transform newTransform && transform == null)
			{
				transform = newTransform;
			}
		}

		public T GetComponent<T>()
		{
			foreach (var component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		internal Component GetComponent(Type type)
		{
			return components.Find(o => type.IsInstanceOfType(o));
		}

		internal IEnumerable<T> GetComponents<T>()
		{
			foreach (var component in components.ToArray())
			{
				if (component is T found)
				{
					yield return found;
				}
			}
		}

		public static GameObject Find(string name)
		{
			// A path containing '/' matches nothing here, whereas Unity's Find walks the
			// hierarchy.
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}
}
