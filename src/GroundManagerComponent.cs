/*
 * Builds and tracks the tile path. Each CreateGround places a tile one direction step past the
 * previous one, after setting the previous tile's direction. With isCalculate it also randomly
 * picks the next turn or a hole. The grounds list holds tiles oldest first. GetFeetGrounds filters
 * it by distance, and the two nearest-tile helpers choose from that result.
 */
using UnityEngine;
using System.Collections.Generic;

public class GroundManagerComponent : MonoBehaviour
{
	public GroundComponent groundPrefab;

	HorizontalDirection nextDirection;
	List<GroundComponent> grounds = new List<GroundComponent>();
	GroundComponent lastGround;
	/// <summary>
	/// Running sum of GetDirectionValue over placed tiles; when its size reaches the map half
	/// width, a turn is forced.
	/// </summary>
	int lastGeneratedPosition;
	/// <summary>
	/// Solid, non-turning tiles placed since the last hole.
	/// </summary>
	int lastHoleGenerated;

	public void ResetAll(HorizontalDirection direction)
	{
		foreach (var ground in grounds)
		{
			ground.Destroy();
		}
		grounds.Clear();

		lastGround = null;
		lastGeneratedPosition = 0;
		lastHoleGenerated = 0;
		nextDirection = direction;

		// The first tile gets no offset because there is no previous tile. The next three go
		// straight with no holes, and the 50 after them get random layout.
		CreateGround(false);
		nextDirection = direction;
		for (int i = 0; i < 3; ++i)
		{
			CreateGround(false);
		}
		for (int i = 0; i < 50; ++i)
		{
			CreateGround(true);
		}
	}

	public List<GroundComponent> GetFeetGrounds(CarComponent car)
	{
		return grounds.FindAll(o => {
			Vector3 d = o.GetLocalPosition() - car.GetLocalPosition();
			// A square test: the tile's center must lie within CarSize plus GroundSize of the car
			// on both x and z.
			return Mathf.Abs(d.x) <= GameSetting.CarSize() + GameSetting.GetGroundSize()
				&& Mathf.Abs(d.z) <= GameSetting.CarSize() + GameSetting.GetGroundSize();
			});
	}

	public GroundComponent GetFeetGround(CarComponent car, List<GroundComponent> feetGrounds)
	{
		if (feetGrounds.Count == 0)
		{
			return null;
		}

		float minMagni = float.MaxValue;
		GroundComponent nearestGround = feetGrounds[0];
		foreach (var feetGround in feetGrounds)
		{
			var magni = (feetGround.GetLocalPosition() - car.GetLocalPosition()).magnitude;
			if (minMagni > magni)
			{
				minMagni = magni;
				nearestGround = feetGround;
			}
		}
		return nearestGround;
	}

	public GroundComponent GetNextGround(CarComponent car, List<GroundComponent> feetGrounds)
	{
		if (feetGrounds.Count == 0)
		{
			return null;
		}

		float minMagni = float.MaxValue;
		GroundComponent nearestGround = feetGrounds[0];
		foreach (GroundComponent feetGround in feetGrounds)
		{
			// Measured from the point one direction step ahead of the car, not from the car
			// itself.
			float magni = (feetGround.GetLocalPosition() - (car.GetLocalPosition() + car.GetDirectionVector())).magnitude;
			if (minMagni > magni)
			{
				minMagni = magni;
				nearestGround = feetGround;
			}
		}
		return nearestGround;
	}

	public void DestroyGround()
	{
		// Leaves the list at once; the tile destroys itself in its own Update after falling.
		grounds[0].StartFall();
		grounds.RemoveAt(0);
	}

	public void CreateGround(bool isCalculate)
	{
		GroundComponent instance = Instantiate(groundPrefab) as GroundComponent;
		instance.transform.SetParent(transform);
		instance.transform.localScale = Vector3.one;
		if (lastGround != null)
		{
			// The direction is set on the previous tile, so each tile's direction points to its
			// successor.
			lastGround.SetDirection(nextDirection);
			instance.transform.localPosition = lastGround.GetLocalPosition() + GameSetting.GetDirectionVector(nextDirection);

			lastGeneratedPosition += GameSetting.GetDirectionValue(nextDirection);
		}

		grounds.Add(instance);
		lastGround = instance;

		if (isCalculate)
		{
			CalculateGroundType();
		}

		// A generator contact appends a random tile, and a destroyer contact removes this tile
		// from the list.
		instance.OnGenerate += () => CreateGround(true);
		instance.OnDestroy += () => grounds.Remove(instance);
	}

	void CalculateGroundType()
	{
		bool isChangeDirection = Rnd.Between(0, 3) == 0;
		isChangeDirection |= Mathf.Abs(lastGeneratedPosition) >= GameSetting.GetMapHalfWidth();
		if (isChangeDirection)
		{
			// A turn negates the enum's integer value.
			nextDirection = (HorizontalDirection)(-(int)nextDirection);
		}

		// Holes only appear on tiles that do not turn. A random roll or reaching the maximum
		// interval makes one, but never directly after another hole. For example, with a maximum
		// of 3, the next straight tile after three solid ones is a hole.
		if (!isChangeDirection)
		{
			bool isHole = Rnd.Between(0, 3) == 0;
			isHole |= lastHoleGenerated >= GameSetting.GetMaxHoleInterval();
			isHole &= lastHoleGenerated >= 1;
			if (isHole)
			{
				lastGround.SetHole();
				lastHoleGenerated = 0;
			}
			else
			{
				lastHoleGenerated++;
			}
		}
	}
}
