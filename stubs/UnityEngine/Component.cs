// Stand-in for Unity's Component: the object it sits on and the lookups and messages that go
// through that object.
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;

		/// <summary>
		/// After destroyNow this still returns the object, whereas Unity throws
		/// MissingReferenceException for a destroyed component.
		/// </summary>
		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public Transform transform
		{
			get { return m_gameObject.transform; }
		}

		public string tag
		{
			get { return m_gameObject.tag; }
			set { m_gameObject.tag = value; }
		}

		public override string name
		{
			get { return m_gameObject.name; }
			set { m_gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return m_gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return m_gameObject.GetComponents<T>();
		}

		public void SendMessage(string methodName)
		{
			m_gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			m_gameObject.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			m_gameObject.SendMessage(methodName, value, options);
		}

		internal virtual void resetClone()
		{
		}

		internal virtual void destroyNow()
		{
			m_destroyed = true;
			m_gameObject.m_components.Remove(this);
		}
	}
}
