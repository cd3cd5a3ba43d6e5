// Stand-in for UnityEngine.UI.Graphic: a UI element that would be drawn in its colour.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = new Color(1, 1, 1);
	}
}
