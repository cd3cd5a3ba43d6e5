// Stand-in for UnityEngine.Sprite: an image asset; there is no art here.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
