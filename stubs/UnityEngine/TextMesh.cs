// Stand-in for Unity's TextMesh: the text and colour it would show.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}
}
