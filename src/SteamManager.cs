using UnityEngine;

/// <summary>
/// Connects the game to the Steam API: created on first use if no scene holds one, kept across
/// scene loads. Runs the Steam callbacks every frame, follows the signed-in user (the persona name,
/// empty when signed out) and shuts the API down when destroyed.
/// </summary>
public class SteamManager : MonoBehaviour
{
	private static SteamManager s_instance = null;
	private bool m_bInitialized = false;
	private string m_userName;

	public static bool Initialized
	{
		get
		{
			if (s_instance == null)
			{
				new GameObject("SteamManager").AddComponent<SteamManager>();
			}
			return s_instance.m_bInitialized;
		}
	}

	void Awake()
	{
		if (s_instance != null)
		{
			Destroy(gameObject);
			return;
		}
		s_instance = this;
		DontDestroyOnLoad(gameObject);

		m_bInitialized = Steamworks.SteamAPI.Init();
		if (!m_bInitialized)
		{
			Debug.LogError("[SteamManager] SteamAPI.Init() failed.");
			return;
		}
		m_userName = Steamworks.SteamFriends.GetPersonaName();
	}

	void Update()
	{
		if (m_bInitialized)
		{
			Steamworks.SteamAPI.RunCallbacks();
			followUser();
		}
	}

	/// <summary>
	/// Raises the user events when the persona name changes; its hash is the id for the log.
	/// </summary>
	private void followUser()
	{
		string oldName = m_userName;
		m_userName = Steamworks.SteamFriends.GetPersonaName();
		if (m_userName == oldName)
		{
			return;
		}
		if (m_userName == string.Empty)
		{
			MPAppEvents.FireUserLoggedOut();
		}
		else if (oldName == string.Empty)
		{
			MPAppEvents.FireUserLoggedIn(m_userName.GetHashCode());
		}
		else
		{
			MPAppEvents.FireUserChanged(oldName.GetHashCode(), m_userName.GetHashCode());
		}
	}

	void OnDestroy()
	{
		if (s_instance != this)
		{
			return;
		}
		s_instance = null;
		if (m_bInitialized)
		{
			Steamworks.SteamAPI.Shutdown();
		}
	}
}
