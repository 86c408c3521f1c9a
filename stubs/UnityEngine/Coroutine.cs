// Stand-in for Unity's Coroutine: resumes on the next frame after a null yield, or once game time
// has passed a WaitForSeconds; it ends with its script's object being destroyed or deactivated.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		MonoBehaviour m_owner;
		IEnumerator m_routine;
		double m_resumeAt;
		int m_resumeFrame;
		internal bool m_done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_owner = owner;
			m_routine = routine;
		}

		internal void step()
		{
			if (!m_routine.MoveNext())
			{
				m_done = true;
				return;
			}
			WaitForSeconds wait = m_routine.Current as WaitForSeconds;
			m_resumeFrame = EngineHost.s_frame + 1;
			m_resumeAt = wait != null ? EngineHost.s_time + wait.m_seconds : 0;
		}

		internal void resumeIfDue()
		{
			if (!m_owner || !m_owner.gameObject.activeInHierarchy)
			{
				m_done = true;
			}
			else if (EngineHost.s_frame >= m_resumeFrame && EngineHost.s_time >= m_resumeAt - 1e-6)
			{
				step();
			}
		}
	}
}
