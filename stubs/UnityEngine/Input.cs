// Stand-in for Unity's Input: answers from the key, axis and joystick state the host sets. A key
// is down during the first frame it is held.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static HashSet<KeyCode> s_held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> s_down = new HashSet<KeyCode>();
		internal static Dictionary<string, float> s_axes = new Dictionary<string, float>();
		internal static string[] s_joysticks = new string[0];

		public static bool GetKey(KeyCode key)
		{
			return s_held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_down.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return s_axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static string[] GetJoystickNames()
		{
			return (string[])s_joysticks.Clone();
		}
	}
}
