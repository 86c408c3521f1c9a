// Stand-in for Unity's Behaviour: a component that can be enabled and disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				m_enabled = value;
				enabledChanged();
			}
		}

		internal virtual void enabledChanged()
		{
		}
	}
}
