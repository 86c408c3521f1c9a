// Stand-in for the Steam client API's SteamUserStats (Steamworks): achievements kept in memory for
// the session. Setting one not yet achieved queues its UserAchievementStored_t for this app.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamUserStats
	{
		internal static HashSet<string> s_achieved = new HashSet<string>();

		public static bool SetAchievement(string pchName)
		{
			if (!SteamAPI.s_running)
			{
				return false;
			}
			if (s_achieved.Add(pchName))
			{
				UserAchievementStored_t stored = new UserAchievementStored_t();
				stored.m_nGameID = (ulong)new CGameID(SteamUtils.GetAppID());
				stored.m_rgchAchievementName = pchName;
				SteamAPI.QueueCallback(stored);
			}
			return true;
		}

		public static bool GetAchievement(string pchName, out bool pbAchieved)
		{
			pbAchieved = SteamAPI.s_running && s_achieved.Contains(pchName);
			return SteamAPI.s_running;
		}
	}
}
