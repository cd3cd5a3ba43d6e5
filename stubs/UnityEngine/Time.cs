// Stand-in for UnityEngine.Time: the clock advances one frame of Application.targetFrameRate each
// frame, so a run is repeatable.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			time += 1f / Application.targetFrameRate;
			realtimeSinceStartup += 1f / Application.targetFrameRate;
			frameCount++;
		}

		internal static void Reset()
		{
			time = 0;
			realtimeSinceStartup = 0;
			frameCount = 0;
		}
	}
}
