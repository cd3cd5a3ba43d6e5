// Stand-in for UnityEngine.Collider: a box of its object's world position and scale, which Host
// checks for triggers.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}
}
