// Stand-in for Unity's Time: game time, advanced by the frames the host runs.
namespace UnityEngine
{
	public static class Time
	{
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
			get { return (float)EngineHost.s_time; }
		}
	}
}
