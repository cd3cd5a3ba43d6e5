// Stand-in for UnityEngine.UI.GraphicRaycaster: a tap reaches a button only through the nearest
// raycaster above it, and only while that one is enabled (Host.Tap).
namespace UnityEngine.UI
{
	public class GraphicRaycaster : Behaviour
	{
	}
}
