// Stand-in for Unity's MonoBehaviour: script methods called by name (Awake, OnEnable, Start,
// Update, OnDisable, OnDestroy and messages), coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		static Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

		internal bool m_awakened;
		internal bool m_started;
		internal bool m_live;

		internal bool isActiveAndEnabled
		{
			get { return enabled && !m_destroyed && gameObject.activeInHierarchy; }
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine(this, routine);
			co.step();
			EngineHost.s_coroutines.Add(co);
			return co;
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(invokeLater(methodName, time));
		}

		IEnumerator invokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			call(methodName, null);
		}

		// Any access, no parameter or one; returns false when this script has no such method.
		internal bool call(string methodName, object value)
		{
			MethodInfo m = findMethod(GetType(), methodName);
			if (m == null)
			{
				return false;
			}
			object[] args = null;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1)
			{
				Type type = ps[0].ParameterType;
				args = new object[] { value == null && type.IsValueType ? Activator.CreateInstance(type) : value };
			}
			// The result is dropped, so a method returning IEnumerator never runs its body here,
			// whereas Unity runs an IEnumerator Start as a coroutine.
			m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		static MethodInfo findMethod(Type type, string methodName)
		{
			string key = type.AssemblyQualifiedName + ":" + methodName;
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == methodName && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
				}
			}
			s_methods[key] = found;
			return found;
		}

		internal void awakeAndEnable()
		{
			if (!m_awakened)
			{
				m_awakened = true;
				call("Awake", null);
			}
			if (isActiveAndEnabled && !m_live)
			{
				m_live = true;
				call("OnEnable", null);
			}
		}

		internal void disableIfLive()
		{
			if (m_live)
			{
				m_live = false;
				call("OnDisable", null);
			}
		}

		internal override void enabledChanged()
		{
			if (m_awakened && gameObject.activeInHierarchy)
			{
				if (enabled)
				{
					awakeAndEnable();
				}
				else
				{
					disableIfLive();
				}
			}
		}

		internal override void resetClone()
		{
			m_awakened = false;
			m_started = false;
			m_live = false;
		}

		internal override void destroyNow()
		{
			disableIfLive();
			if (m_awakened)
			{
				call("OnDestroy", null);
			}
			base.destroyNow();
		}
	}
}
