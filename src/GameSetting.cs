/*
 * Lets code read and write the game's tunable values through static methods, all on the single
 * asset held by SettingInstance. That asset is loaded from Resources, or created with the defaults
 * below if none is found. Setters change only this in-memory asset, so every later getter sees the
 * new value for the rest of the run. The direction helpers turn a HorizontalDirection into a step
 * vector, an angle and a sign for the track.
 */
using UnityEngine;

/// <summary>
/// The game's settings asset. Speeds are in units per frame, a tile is one unit wide, and the car
/// fails once it has fallen below failedPosition.
/// </summary>
public class GameSetting : ScriptableObject
{
	public float publisherLogoShowTime = 2;
	public float minCarSpeed = 0.1f;
	public float maxCarSpeed = 0.3f;
	public float speedUpTime = 30;
	public int adInterval = 3;
	public float jumpHeight = 1;
	public float failedPosition = -5;
	public float groundFallSpeed = 0.01f;
	public float groundDestroyPosition = -10;
	public float carSize = 0.25f;
	public float groundSize = 0.5f;
	public int mapHalfWidth = 5;
	public int maxHoleInterval = 5;

	/// <summary>
	/// This field is private and has no SerializeField, so it is not kept in the asset. It reads 0
	/// until SetCarSpeed is called.
	/// </summary>
	private float carSpeed;

	private static readonly SettingInstance<GameSetting> myInstance = new SettingInstance<GameSetting>();

	public static float GetPublisherLogoShowTime() { return myInstance.GetInstance().publisherLogoShowTime; }
	public static float GetMinCarSpeed() { return myInstance.GetInstance().minCarSpeed; }
	public static void SetMinCarSpeed(float value) { myInstance.GetInstance().minCarSpeed = value; }
	public static float GetMaxCarSpeed() { return myInstance.GetInstance().maxCarSpeed; }
	public static void SetMaxCarSpeed(float value) { myInstance.GetInstance().maxCarSpeed = value; }
	public static float GetSpeedUpTime() { return myInstance.GetInstance().speedUpTime; }
	public static void SetSpeedUpTime(float value) { myInstance.GetInstance().speedUpTime = value; }
	public static float GetCarSpeed() { return myInstance.GetInstance().carSpeed; }
	public static void SetCarSpeed(float value) { myInstance.GetInstance().carSpeed = value; }
	public static int GetAdInterval() { return myInstance.GetInstance().adInterval; }
	public static float GetJumpHeight() { return myInstance.GetInstance().jumpHeight; }
	public static float GetFailedPosition() { return myInstance.GetInstance().failedPosition; }
	public static float GetGroundFallSpeed() { return myInstance.GetInstance().groundFallSpeed; }
	public static float GetGroundDestroyPosition() { return myInstance.GetInstance().groundDestroyPosition; }
	public static float CarSize() { return myInstance.GetInstance().carSize; }
	public static float GetGroundSize() { return myInstance.GetInstance().groundSize; }
	public static int GetMapHalfWidth() { return myInstance.GetInstance().mapHalfWidth; }
	public static int GetMaxHoleInterval() { return myInstance.GetInstance().maxHoleInterval; }

	/// <summary>
	/// Left runs along -x and Right along +z, so the track as a whole runs along (-1, 0, 1).
	/// </summary>
	public static Vector3 GetDirectionVector(HorizontalDirection direction)
	{
		return direction == HorizontalDirection.Left ? new Vector3(-1, 0, 0) : new Vector3(0, 0, 1);
	}

	public static float GetDirectionAngle(HorizontalDirection direction)
	{
		// Right faces 0 degrees, and Left turns a quarter turn to -90.
		return direction == HorizontalDirection.Left ? -90 : 0;
	}

	public static int GetDirectionValue(HorizontalDirection direction)
	{
		// Gives the enum's own value: -1 for Left and 1 for Right.
		return (int)direction;
	}
}
