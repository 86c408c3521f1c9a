// Stand-in for the Steam client API's SteamUtils (Steamworks): the app id of this game, the id
// Steam gives to development builds with no id of their own.
namespace Steamworks
{
	public static class SteamUtils
	{
		public static AppId_t GetAppID()
		{
			return new AppId_t(480);
		}
	}
}
