// Stand-in for Unity's WaitForSeconds: a coroutine yield that waits on game time.
namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal float m_seconds;

		public WaitForSeconds(float seconds)
		{
			m_seconds = seconds;
		}
	}
}
