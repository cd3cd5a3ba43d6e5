/*
 * Settings asset with the game name, frame rate, reference screen size, and fade and logo
 * durations in frames. Static getters read the asset held by a shared SettingInstance.
 */
using UnityEngine;

public class FrameworkSetting : ScriptableObject
{
	public LocalizedText gameName;
	/// <summary>
	/// Frames per second, applied by Panels.Awake as Application.targetFrameRate.
	/// </summary>
	public int frameRate = 60;

	public int screenWidth = 640;
	public int screenHeight = 1136;

	public int fadeFrameCount = 16;
	public int ShowPublisherLogoFrameCount = 60;

	private static readonly SettingInstance<FrameworkSetting> myInstance = new SettingInstance<FrameworkSetting>();

	public static string GetGameName() { return myInstance.GetInstance().gameName.GetText(); }
	public static int GetFrameRate() { return myInstance.GetInstance().frameRate; }
	public static int GetScreenWidth() { return myInstance.GetInstance().screenWidth; }
	public static int GetScreenHeight() { return myInstance.GetInstance().screenHeight; }
	/// <summary>
	/// Built from the two getters, so with the field defaults it is (640, 1136).
	/// </summary>
	public static Vector2 GetScreenSize() { return new Vector2(GetScreenWidth(), GetScreenHeight()); }
	public static int GetFadeFrameCount() { return myInstance.GetInstance().fadeFrameCount; }
	public static int GetShowPublisherLogoFrameCount() { return myInstance.GetInstance().ShowPublisherLogoFrameCount; }
}
