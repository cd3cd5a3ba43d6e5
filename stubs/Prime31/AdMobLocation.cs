// Stand-in for Prime31's AdMobLocation: the banner places that the game maps to.
namespace Prime31
{
	public enum AdMobLocation
	{
		TopCenter,
		TopLeft,
		TopRight,
		Centered,
		BottomLeft,
		BottomCenter,
		BottomRight,
	}
}
