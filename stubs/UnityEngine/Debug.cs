// Stand-in for UnityEngine.Debug: isDebugBuild is set by the host.
namespace UnityEngine
{
	public static class Debug
	{
		public static bool isDebugBuild;

		public static void Log(object message)
		{
			Host.Log(message == null ? "Null" : message.ToString(), "", LogType.Log);
		}
	}
}
