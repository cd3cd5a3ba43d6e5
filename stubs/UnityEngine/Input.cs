// Stand-in for UnityEngine.Input: Host sets what the player presses and holds.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keysDown.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Host.mouseButton;
		}
	}
}
