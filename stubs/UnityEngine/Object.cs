// Stand-in for Unity's UnityEngine.Object: names, Destroy at the end of the frame, Instantiate,
// DontDestroyOnLoad, FindObjectsOfType, and the null tests that treat a destroyed object as null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return !isNull(o);
		}

		public static bool operator ==(Object x, Object y)
		{
			if (isNull(x) || isNull(y))
			{
				return isNull(x) && isNull(y);
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		static bool isNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_destroyed;
		}

		internal Object cloneRaw()
		{
			return (Object)MemberwiseClone();
		}

		public static void Destroy(Object obj)
		{
			EngineHost.queueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component)
			{
				go = ((Component)target).gameObject;
			}
			if (go != null)
			{
				// Nested objects are flagged too; Unity applies this only to root objects and logs
				// a warning otherwise.
				go.m_keepOnLoad = true;
			}
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject works here; Unity also takes a component, cloning its object and
			// returning the copied component.
			return ((GameObject)original).instantiate();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (Object o in findAll(typeof(T)))
			{
				found.Add((T)o);
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			List<Object> found = findAll(type);
			return found.Count > 0 ? found[0] : null;
		}

		// Active objects only, as Unity does.
		static List<Object> findAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in EngineHost.liveObjects())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				if (type.IsInstanceOfType(go))
				{
					found.Add(go);
				}
				foreach (Component c in go.m_components)
				{
					if (type.IsInstanceOfType(c))
					{
						found.Add(c);
					}
				}
			}
			return found;
		}
	}
}
