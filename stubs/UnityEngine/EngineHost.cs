// Host side of the Unity stand-in (not Unity API): what the engine's player loop and devices do,
// driven by the example and the tests. It runs frames, feeds keys, axes and joysticks, adds layer
// names and clears the scene.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static List<GameObject> s_objects = new List<GameObject>();
		internal static List<Coroutine> s_coroutines = new List<Coroutine>();
		static List<Object> s_toDestroy = new List<Object>();
		internal static string s_pendingLevel;
		internal static double s_time;
		internal static float s_deltaTime;
		internal static int s_frame;

		// One frame: Start where due, Update, coroutines and invokes, then destroys and level load.
		public static void RunFrame(float deltaTime)
		{
			s_frame++;
			s_time += deltaTime;
			s_deltaTime = deltaTime;
			foreach (MonoBehaviour mb in behaviours())
			{
				if (!mb.m_started && mb.isActiveAndEnabled)
				{
					mb.m_started = true;
					mb.call("Start", null);
				}
			}
			foreach (MonoBehaviour mb in behaviours())
			{
				if (mb.m_started && mb.isActiveAndEnabled)
				{
					mb.call("Update", null);
				}
			}
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				co.resumeIfDue();
			}
			s_coroutines.RemoveAll(co => co.m_done);
			Input.s_down.Clear();
			while (s_toDestroy.Count > 0)
			{
				Object o = s_toDestroy[0];
				s_toDestroy.RemoveAt(0);
				if (o is GameObject)
				{
					((GameObject)o).destroyNow();
				}
				else if (o)
				{
					((Component)o).destroyNow();
				}
			}
			if (s_pendingLevel != null)
			{
				loadLevel();
			}
		}

		public static void RunFrames(int count, float deltaTime)
		{
			for (int i = 0; i < count; i++)
			{
				RunFrame(deltaTime);
			}
		}

		public static void PressKey(KeyCode key)
		{
			if (Input.s_held.Add(key))
			{
				Input.s_down.Add(key);
			}
		}

		public static void ReleaseKey(KeyCode key)
		{
			Input.s_held.Remove(key);
		}

		public static void SetAxis(string axisName, float value)
		{
			Input.s_axes[axisName] = value;
		}

		// Joystick n (1-based) is entry n-1; an empty name is a free slot.
		public static void SetJoysticks(params string[] names)
		{
			Input.s_joysticks = names;
		}

		public static void AddLayer(string layerName, int layer)
		{
			LayerMask.s_layers[layerName] = layer;
		}

		// Destroys every object at once and forgets input; game time goes on.
		public static void Clear()
		{
			foreach (GameObject go in liveObjects())
			{
				if (!go.m_destroyed && go.transform.parent == null)
				{
					go.destroyNow();
				}
			}
			s_coroutines.Clear();
			s_toDestroy.Clear();
			s_pendingLevel = null;
			Input.s_held.Clear();
			Input.s_down.Clear();
			Input.s_axes.Clear();
			Input.s_joysticks = new string[0];
		}

		internal static GameObject[] liveObjects()
		{
			return s_objects.ToArray();
		}

		internal static void queueDestroy(Object obj)
		{
			if (obj && !s_toDestroy.Contains(obj))
			{
				s_toDestroy.Add(obj);
			}
		}

		static List<MonoBehaviour> behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in liveObjects())
			{
				found.AddRange(go.GetComponents<MonoBehaviour>());
			}
			return found;
		}

		static void loadLevel()
		{
			Application.s_loadedLevelName = s_pendingLevel;
			s_pendingLevel = null;
			List<GameObject> kept = new List<GameObject>();
			foreach (GameObject go in liveObjects())
			{
				if (!go.m_destroyed && go.transform.parent == null)
				{
					if (go.m_keepOnLoad)
					{
						kept.Add(go);
					}
					else
					{
						go.destroyNow();
					}
				}
			}
			foreach (GameObject go in kept)
			{
				go.broadcast("OnLevelWasLoaded", 0);
			}
		}
	}
}
