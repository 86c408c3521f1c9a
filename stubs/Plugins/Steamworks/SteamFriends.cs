// Stand-in for the Steam client API's SteamFriends (Steamworks): the signed-in user's persona
// name, the OS user's name at start. SetPersonaName is the host's own call: an empty name is a
// signed-out user.
using System;

namespace Steamworks
{
	public static class SteamFriends
	{
		static string s_personaName = Environment.UserName;

		public static string GetPersonaName()
		{
			return s_personaName;
		}

		public static void SetPersonaName(string name)
		{
			s_personaName = name;
		}
	}
}
