// Stand-in for UnityEngine.MeshRenderer: nothing is drawn; it only keeps whether it would be.
namespace UnityEngine
{
	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}
}
