using UnityEngine;

/// <summary>
/// Connects the game to the Steam API: created on first use if no scene holds one, kept across
/// scene loads. Runs the Steam callbacks every frame and shuts the API down when destroyed.
/// </summary>
public class SteamManager : MonoBehaviour
{
	private static SteamManager s_instance = null;
	private bool m_bInitialized = false;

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
		}
	}

	void Update()
	{
		if (m_bInitialized)
		{
			Steamworks.SteamAPI.RunCallbacks();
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
