/*
 * Static access to the single scene instance, which FindableComponentInstance finds. UpdateAll
 * gathers tiles near the car, sets the speed and then drives the car. Each new tile the car
 * reaches adds a point and one tile, and from the seventh such event on it also drops the oldest
 * tile.
 */
using UnityEngine;

public class Manager3D : MonoBehaviour
{
	public CarComponent car;
	public GroundManagerComponent groundManager;

	int groundDestroyInterval;
	float startTime;

	static FindableComponentInstance<Manager3D> myInstance = new FindableComponentInstance<Manager3D>();

	void Awake()
	{
		car.OnAddScore += () =>
		{
			Score.currentScore++;
			groundManager.CreateGround(true);
			if (groundDestroyInterval > 5)
			{
				groundManager.DestroyGround();
			}
			groundDestroyInterval++;
		};
	}

	public static void ResetAll()
	{
		myInstance.GetInstance()._ResetAll();
	}

	void _ResetAll()
	{
		HorizontalDirection direction = Rnd.ChooseEnum<HorizontalDirection>();
		car.ResetAll(direction);
		groundManager.ResetAll(direction);
		groundDestroyInterval = 0;
		startTime = Time.time;
	}

	public static void UpdateAll()
	{
		myInstance.GetInstance()._UpdateAll();
	}

	void _UpdateAll()
	{
		var feetGrounds = groundManager.GetFeetGrounds(car);
		var feetGround = groundManager.GetFeetGround(car, feetGrounds);
		var nextGround = groundManager.GetNextGround(car, feetGrounds);

		var time = Time.time - startTime;
		// Speed rises linearly from min to max over the speed-up time and then stays at max. With
		// a 60 second ramp, 30 seconds gives the midpoint speed.
		var ratio = FloatEx.Min(time / GameSetting.GetSpeedUpTime(), 1);
		var speed = GameSetting.GetMinCarSpeed()
			+ (GameSetting.GetMaxCarSpeed() - GameSetting.GetMinCarSpeed()) * ratio;
		GameSetting.SetCarSpeed(speed);

		car.UpdateAll(feetGrounds, feetGround, nextGround);
	}

	public static bool IsFailed()
	{
		return myInstance.GetInstance().car.IsFailed();
	}
}
