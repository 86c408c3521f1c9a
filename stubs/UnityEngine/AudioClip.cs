// Stand-in for Unity's AudioClip: a sound asset with no samples.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
