/*
 * Moves and animates the player car. Update reads input, moves the car by moveVelocity, eases the
 * model toward targetAngle and applies falling. UpdateAll, called each frame by Manager3D with the
 * nearby tiles, sets the velocity, turns at corners, raises OnAddScore and switches among Run,
 * Jump and Fall. ResetAll must run first, because it sets the direction, the angles and the phase.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CarComponent : Base3DComponent
{
	public Transform model;
	public List<ParticleSystem> driftParticles = new List<ParticleSystem>();

	Vector3 defaultPosition;
	Vector3 moveVelocity;
	float fallVelocity;
	CarPhase phase;
	GroundComponent lastGround;
	int touchFrameCount;
	/// <summary>
	/// Set to 10 on a press and lowered every frame, so a tap can still start a jump for ten
	/// frames.
	/// </summary>
	int canJumpFrameCount;
	HorizontalDirection direction;
	Vector3 moveDirection;

	float currentAngle;
	float targetAngle;

	float jumpLength;

	public event Action OnAddScore;

	protected override void Initialize()
	{
		defaultPosition = localPosition;
		driftParticles.ForEach(o => o.enableEmission = false);
	}

	void Update()
	{
		if (Input.GetMouseButton(0))
		{
			touchFrameCount++;
		}
		else
		{
			touchFrameCount = 0;
		}

		canJumpFrameCount--;
		if (touchFrameCount == 1)
		{
			canJumpFrameCount = 10;
		}

		localPosition += moveVelocity;

		// Each frame covers a tenth of the remaining angle gap, so a 90 degree gap leaves 81 after
		// one step. Drift particles emit while a step is larger than half a degree.
		var rotateAngle = (targetAngle - currentAngle) / 10;
		driftParticles.ForEach(o => {
			o.enableEmission = Mathf.Abs(rotateAngle) > 0.5f;
			var v = o.transform.position;
			// The particles' world height is clamped at -4, so they stop following the car down.
			if (v.y < -4)
			{
				v.y = -4;
			}
			o.transform.position = v;
		});
		currentAngle += rotateAngle;
		SetModelAngle(currentAngle);

		if (phase == CarPhase.Fall)
		{
			fallVelocity += 0.01f;
			localY -= fallVelocity;
		}
	}

	public void ResetAll(HorizontalDirection direction)
	{
		localPosition = defaultPosition;
		moveVelocity = Vector3.zero;
		// Starting fall speed; Update adds 0.01 per frame while falling.
		fallVelocity = 0.1f;
		model.localPosition = Vector3.zero;

		this.direction = direction;
		moveDirection = GameSetting.GetDirectionVector(direction);
		targetAngle = GameSetting.GetDirectionAngle(direction);
		currentAngle = targetAngle;
		SetModelAngle(targetAngle);
		phase = CarPhase.Run;

		driftParticles.ForEach(o => {
			var pos = o.transform.localPosition;
			pos.y = 0;
			o.transform.localPosition = pos;
		});
		// Cleared so that the first tile reached after a reset also scores.
		lastGround = null;
	}

	public Vector3 GetDirectionVector()
	{
		return GameSetting.GetDirectionVector(direction);
	}

	void SetModelY(float y)
	{
		model.localPosition = new Vector3(0, y, 0);
	}

	public void UpdateAll(List<GroundComponent> feetGrounds, GroundComponent feetGround , GroundComponent nextGround)
	{
		moveVelocity = moveDirection * GameSetting.GetCarSpeed();
		if (IsFailed())
		{
			moveVelocity = Vector3.zero;
		}

		if (feetGround != null && feetGround != lastGround)
		{
			OnAddScore();
			lastGround = feetGround;
		}

		if (phase == CarPhase.Run)
		{
			if (feetGround != null)
			{
				switch (feetGround.GetDirection())
				{
				case HorizontalDirection.Left:
					// Once the car passes the tile's z, it takes that tile's direction, and each
					// call pulls z a twentieth of the remaining offset toward the tile. The Right
					// case does the same on x.
					if (localZ > feetGround.GetLocalPosition().z)
					{
						direction = feetGround.GetDirection();
						moveDirection = GameSetting.GetDirectionVector(direction);
						localZ += (feetGround.GetLocalPosition().z - localZ) / 20;
					}
					break;
				case HorizontalDirection.Right:
					if (localX < feetGround.GetLocalPosition().x)
					{
						direction = feetGround.GetDirection();
						moveDirection = GameSetting.GetDirectionVector(direction);
						localX += (feetGround.GetLocalPosition().x - localX) / 20;
					}
					break;
				}
			}

			// A hole leaves targetAngle unchanged, so the model keeps its heading over a gap.
			if (nextGround != null)
			{
				if (!nextGround.IsHole())
				{
					targetAngle = GameSetting.GetDirectionAngle(nextGround.GetDirection());
				}
			}
			else if (feetGround != null && !feetGround.IsHole())
			{
				targetAngle = GameSetting.GetDirectionAngle(feetGround.GetDirection());
			}

			if (feetGrounds.Count == 0 || feetGrounds.TrueForAll(o => o.IsHole()))
			{
				phase = CarPhase.Fall;
			}

			// This is checked after the fall test, so a buffered tap at an edge turns a fall into
			// a jump.
			if (canJumpFrameCount > 0)
			{
				canJumpFrameCount = 0;
				jumpLength = 0;
				phase = CarPhase.Jump;
			}
		}

		if (phase == CarPhase.Jump)
		{
			// Progress is capped at 1, and height is sin(π·t) times the jump height, so the car
			// rises and lands at 0. At speed 0.15 a jump takes 10 calls.
			jumpLength += GameSetting.GetCarSpeed() / 1.5f;
			if (jumpLength > 1)
			{
				jumpLength = 1;
				if (feetGrounds.Count == 0 || feetGrounds.TrueForAll(o => o.IsHole()))
				{
					phase = CarPhase.Fall;
				}
				else
				{
					phase = CarPhase.Run;
				}
			}
			SetModelY(Mathf.Sin(Mathf.PI * jumpLength) * GameSetting.GetJumpHeight());
		}

		if (phase == CarPhase.Fall)
		{
			// If a solid tile is still in range, horizontal motion stops and the car drops beside
			// it.
			if (!feetGrounds.TrueForAll(o => o.IsHole()))
			{
				moveVelocity = Vector3.zero;
			}
		}
	}

	public bool IsFailed()
	{
		return localY < GameSetting.GetFailedPosition();
	}

	void SetModelAngle(float angle)
	{
		model.transform.localEulerAngles = new Vector3(0, angle, 0);
	}
}
