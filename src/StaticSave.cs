using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The current user's profile, loaded from that user's save file the first time it is asked for.
/// </summary>
public class StaticSave
{
	private static SaveProfile s_profile = null;

	private static string savePath
	{
		get
		{
			string user = SteamManager.Initialized ? Steamworks.SteamFriends.GetPersonaName() : string.Empty;
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				user = user.Replace(c, '_');
			}
			return Path.Combine(Application.persistentDataPath, "profile_" + user + ".xml");
		}
	}

	/// <summary>
	/// A fresh profile when there is no save.
	/// </summary>
	public static SaveProfile GetCurrentProfile()
	{
		if (s_profile == null)
		{
			s_profile = new SaveProfile();
			if (File.Exists(savePath))
			{
				using (FileStream stream = File.OpenRead(savePath))
				{
					s_profile = (SaveProfile)new XmlSerializer(typeof(SaveProfile)).Deserialize(stream);
				}
			}
		}
		return s_profile;
	}

	public static void Save()
	{
		using (FileStream stream = File.Create(savePath))
		{
			new XmlSerializer(typeof(SaveProfile)).Serialize(stream, GetCurrentProfile());
		}
	}

	/// <summary>
	/// Drops the profile held in memory; the next GetCurrentProfile loads it again.
	/// </summary>
	public static void ClearUserData()
	{
		s_profile = null;
	}
}
