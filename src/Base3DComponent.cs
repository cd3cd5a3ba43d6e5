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
		set { transform.localPosition.x = value; }
	}

	public float localY
	{
		get { return transform.localPosition.y; }
		set { transform.localPosition.y = value; }
	}

	public float localZ
	{
		get { return transform.localPosition.z; }
		set { transform.localPosition.z = value; }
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
