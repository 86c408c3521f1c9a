// Stand-in for Unity's Camera: only the culling mask and orthographic size; nothing is rendered.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public int cullingMask = -1;
		public float orthographicSize = 5f;
	}
}
