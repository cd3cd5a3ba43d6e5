// Stand-in for UnityEngine.RuntimePlatform: the players that the game tells apart.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer = 2,
		LinuxPlayer = 13,
	}
}
