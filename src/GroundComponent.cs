/*
 * One tile of the track; it counts as a hole only while its renderer is disabled. Touching a
 * GroundGenerator raises OnGenerate. Touching a GroundDestroyer raises OnDestroy and then destroys
 * the tile. After StartFall, Update makes it fall faster each frame until it drops below the
 * destroy height.
 */
using UnityEngine;
using System;

public class GroundComponent : Base3DComponent
{
	public MeshRenderer model;

	HorizontalDirection direction;

	bool isFalling;
	float fallVelocity;

	public event Action OnGenerate;
	public event Action OnDestroy;

	public void Destroy()
	{
		Destroy(gameObject);
	}

	public void SetDirection(HorizontalDirection direction)
	{
		this.direction = direction;
	}

	public HorizontalDirection GetDirection()
	{
		return direction;
	}

	public void SetHole()
	{
		model.enabled = false;
	}

	public bool IsHole()
	{
		return !model.enabled;
	}

	public void StartFall()
	{
		isFalling = true;
	}

	void Update()
	{
		if (!isFalling)
		{
			return;
		}

		fallVelocity += GameSetting.GetGroundFallSpeed();
		localY -= fallVelocity;
		if (localY < GameSetting.GetGroundDestroyPosition())
		{
			DestroyImmediate(gameObject);
		}
	}

	void OnTriggerEnter(Collider col)
	{
		Debug.Log(col.name);
		if (col.GetComponent<GroundGenerator>() != null)
		{
			OnGenerate();
		}

		if (col.GetComponent<GroundDestroyer>() != null)
		{
			OnDestroy();
			DestroyImmediate(gameObject);
		}
	}
}
