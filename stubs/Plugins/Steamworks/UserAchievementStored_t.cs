// Stand-in for the Steam client API's UserAchievementStored_t callback (Steamworks).
namespace Steamworks
{
	public struct UserAchievementStored_t
	{
		public ulong m_nGameID;
		public bool m_bGroupAchievement;
		public string m_rgchAchievementName;
		public uint m_nCurProgress;
		public uint m_nMaxProgress;
	}
}
