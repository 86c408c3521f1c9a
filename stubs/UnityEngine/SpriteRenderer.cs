// Stand-in for Unity's SpriteRenderer: a renderer with a tint colour.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}
