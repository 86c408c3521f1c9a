// Stand-in for Unity's Time: game time, advanced by the frames the host runs, and the real time
// since the program started.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static Stopwatch s_clock = Stopwatch.StartNew();

		public static float time
		{
			get { return (float)EngineHost.s_time; }
		}

		public static float deltaTime
		{
			get { return EngineHost.s_deltaTime; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)s_clock.Elapsed.TotalSeconds; }
		}
	}
}
