// Stand-in for Unity's TextureFormat (Unity's numbers).
namespace UnityEngine
{
	public enum TextureFormat
	{
		RGBA32 = 4,
		ARGB32 = 5
	}
}
