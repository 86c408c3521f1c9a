// Stand-in for Unity's Transform: the parent and children of an object and its local placement.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal List<Transform> m_children = new List<Transform>();
		Transform m_parent;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				if ((object)m_parent != null)
				{
					m_parent.m_children.Remove(this);
				}
				m_parent = value;
				if ((object)value != null)
				{
					value.m_children.Add(this);
				}
			}
		}

		// The transform stays on its destroyed object.
		internal override void destroyNow()
		{
			m_destroyed = true;
		}

		public Transform GetChild(int index)
		{
			return m_children[index];
		}

		// A child by name, or a path of names split by '/'.
		public Transform Find(string name)
		{
			Transform current = this;
			foreach (string part in (name ?? string.Empty).Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current.m_children)
				{
					if (child.name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null)
				{
					return null;
				}
				current = next;
			}
			return current;
		}
	}
}
