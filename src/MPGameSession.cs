using System;

/// <summary>
/// The current game session and its signed-in user. Created on first use with a new session id.
/// </summary>
public class MPGameSession
{
	private static MPGameSession s_instance = null;

	public static MPGameSession Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new MPGameSession();
			}
			return s_instance;
		}
	}

	private Guid _sessionId = Guid.NewGuid();

	public Guid SessionId
	{
		get { return _sessionId; }
	}

	/// <summary>
	/// The Steam persona name through UserNameFormater; empty when Steam is not started.
	/// </summary>
	public string UserName
	{
		get
		{
			if (!SteamManager.Initialized)
			{
				return string.Empty;
			}
			return UserNameFormater.Format(Steamworks.SteamFriends.GetPersonaName());
		}
	}

	/// <summary>
	/// Drops the current session and begins a new one.
	/// </summary>
	public void DesengageUser()
	{
		s_instance = new MPGameSession();
		MPAppEvents.FireNewGameSession();
	}

	public class UserNameFormater
	{
		public static bool ASCIICleanerEnabled = false;
		public static char ASCIIFallback = '?';
		/// <summary>
		/// Longer names are cut; 0 means no limit.
		/// </summary>
		public static int MaxLen = 0;

		public static string Format(string name)
		{
			char[] chars = name.ToCharArray();
			if (ASCIICleanerEnabled)
			{
				for (int i = 0; i < chars.Length; i++)
				{
					if (chars[i] > 127)
					{
						chars[i] = ASCIIFallback;
					}
				}
			}
			string formatted = new string(chars);
			if (MaxLen > 0 && formatted.Length > MaxLen)
			{
				formatted = formatted.Substring(0, MaxLen);
			}
			return formatted;
		}
	}
}
