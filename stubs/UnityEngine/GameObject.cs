// Stand-in for Unity's GameObject: components, active state with the Awake / OnEnable / OnDisable
// lifecycle, SendMessage / BroadcastMessage by method name, Find, and cloning for Instantiate.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_keepOnLoad;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			addRaw(new Transform());
			EngineHost.s_objects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)m_components[0]; }
		}

		public bool activeSelf
		{
			get { return m_activeSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return m_activeSelf && !m_destroyed && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_activeSelf = value;
			if (was != activeInHierarchy)
			{
				if (value)
				{
					becameActive();
				}
				else
				{
					becameInactive();
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			addRaw(c);
			if (activeInHierarchy && c is MonoBehaviour)
			{
				((MonoBehaviour)(object)c).awakeAndEnable();
			}
			return c;
		}

		void addRaw(Component c)
		{
			c.m_gameObject = this;
			m_components.Add(c);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_components)
			{
				if (c is T)
				{
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in m_components)
			{
				if (c is T)
				{
					found.Add((T)(object)c);
				}
			}
			return found.ToArray();
		}

		// Active objects only: this one and its descendants.
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			if (activeInHierarchy)
			{
				found.AddRange(GetComponents<T>());
				foreach (Transform child in transform.m_children)
				{
					found.AddRange(child.gameObject.GetComponentsInChildren<T>());
				}
			}
			return found.ToArray();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!sendToSelf(methodName, value) && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			if (!broadcast(methodName, null) && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
			}
		}

		internal bool broadcast(string methodName, object value)
		{
			bool received = sendToSelf(methodName, value);
			foreach (Transform child in transform.m_children.ToArray())
			{
				received |= child.gameObject.broadcast(methodName, value);
			}
			return received;
		}

		// Messages reach the components of an active object only.
		bool sendToSelf(string methodName, object value)
		{
			bool received = false;
			if (!activeInHierarchy)
			{
				return false;
			}
			foreach (Component c in m_components.ToArray())
			{
				if (c is MonoBehaviour && !c.m_destroyed)
				{
					received |= ((MonoBehaviour)c).call(methodName, value);
				}
			}
			return received;
		}

		public static GameObject Find(string name)
		{
			// This stub matches the whole name only; Unity also accepts a slash-separated
			// hierarchy path.
			foreach (GameObject go in EngineHost.liveObjects())
			{
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		// Awake then OnEnable, component by component, then the active children.
		internal void becameActive()
		{
			foreach (Component c in m_components.ToArray())
			{
				if (!activeInHierarchy)
				{
					return;
				}
				if (c is MonoBehaviour && !c.m_destroyed)
				{
					((MonoBehaviour)c).awakeAndEnable();
				}
			}
			foreach (Transform child in transform.m_children.ToArray())
			{
				if (child.gameObject.m_activeSelf && activeInHierarchy)
				{
					child.gameObject.becameActive();
				}
			}
		}

		internal void becameInactive()
		{
			foreach (Transform child in transform.m_children.ToArray())
			{
				if (child.gameObject.m_activeSelf)
				{
					child.gameObject.becameInactive();
				}
			}
			foreach (Component c in m_components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					((MonoBehaviour)c).disableIfLive();
				}
			}
		}

		internal void destroyNow()
		{
			if (m_destroyed)
			{
				return;
			}
			if (activeInHierarchy)
			{
				becameInactive();
			}
			transform.parent = null;
			destroyTree();
		}

		void destroyTree()
		{
			foreach (Transform child in transform.m_children.ToArray())
			{
				child.gameObject.destroyTree();
			}
			foreach (Component c in m_components.ToArray())
			{
				c.destroyNow();
			}
			m_destroyed = true;
			EngineHost.s_objects.Remove(this);
		}

		// The clone keeps the original's active state; it wakes once the whole tree is built.
		internal GameObject instantiate()
		{
			GameObject copy = cloneTree();
			copy.name = name + "(Clone)";
			if (copy.activeInHierarchy)
			{
				copy.becameActive();
			}
			return copy;
		}

		GameObject cloneTree()
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.m_activeSelf = m_activeSelf;
			Transform t = copy.transform;
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			t.localScale = transform.localScale;
			for (int i = 1; i < m_components.Count; i++)
			{
				// This is a shallow copy: references into the cloned tree still point at the
				// original's objects and reference fields are shared, whereas Unity remaps in-tree
				// references and copies serialized fields.
				Component c = (Component)m_components[i].cloneRaw();
				c.resetClone();
				copy.addRaw(c);
			}
			foreach (Transform child in transform.m_children)
			{
				child.gameObject.cloneTree().transform.parent = t;
			}
			return copy;
		}
	}
}
