// Stand-in for UnityEngine.ParticleSystem: nothing is drawn; it only keeps whether it emits.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}
}
