// Stand-in for Prime31's AdMobBanner: the banner sizes that the game maps to.
namespace Prime31
{
	public enum AdMobBanner
	{
		Phone320x50,
		Tablet300x250,
		Tablet468x60,
		Tablet728x90,
		SmartBanner,
	}
}
