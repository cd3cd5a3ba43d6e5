// Stand-in for UnityEngine.Screen: there is no window, so a resolution changes nothing.
namespace UnityEngine
{
	public static class Screen
	{
		public static void SetResolution(int width, int height, bool fullscreen)
		{
		}
	}
}
