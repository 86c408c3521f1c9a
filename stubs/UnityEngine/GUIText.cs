// Stand-in for Unity's GUIText: the text it would show.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text;
	}
}
