/*
 * Base for 3D components, with shortcuts to the transform's local position and to each of its
 * axes. Awake calls the virtual Initialize, so subclasses set themselves up there instead of
 * declaring their own Awake.
 */
using UnityEngine;

public abstract class Base3DComponent : MonoBehaviour
{
	public Vector3 localPosition
	{
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	public float localX
	{
		get { return transform.localPosition.x; }
		set
		{
			// localPosition returns a copy, so the changed copy must be written back for the move
			// to take effect.
			var pos = transform.localPosition;
			pos.x = value;
			transform.localPosition = pos;
		}
	}

	public float localY
	{
		get { return transform.localPosition.y; }
		set
		{
			var pos = transform.localPosition;
			pos.y = value;
			transform.localPosition = pos;
		}
	}

	public float localZ
	{
		get { return transform.localPosition.z; }
		set
		{
			var pos = transform.localPosition;
			pos.z = value;
			transform.localPosition = pos;
		}
	}

	void Awake()
	{
		Initialize();
	}

	protected virtual void Initialize() { }

	public Vector3 GetLocalPosition()
	{
		return localPosition;
	}
}
