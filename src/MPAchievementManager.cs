/*
 * Wraps Steam achievements in a singleton component: static Unlock and IsUnlocked forward to the
 * one instance, which calls SteamUserStats directly. Init creates a host GameObject when no
 * instance exists, and init goes ahead only once SteamManager reports Steam as initialized. It
 * then records the app's game id, registers the achievement-stored callback and fires the
 * achievements-ready app event. Stored callbacks for this game with no progress maximum raise
 * achievementUnlockedEvent with the achievement name; all others are only logged.
 */
using UnityEngine;
using System.Collections.Generic;


public class MPAchievementManager : MonoBehaviour {



    public static event System.Action<string> achievementUnlockedEvent;
    static MPAchievementManager _instance;

    private Steamworks.CGameID m_GameID;

    protected Steamworks.Callback<Steamworks.UserAchievementStored_t> m_UserAchievementStored;

    void Awake()
    {
        // The most recently woken component becomes the instance used by the static methods, and
        // its object survives scene loads.
        _instance = this;
        DontDestroyOnLoad(gameObject);    
    }

    void OnEnable()
    {
        enable();
    }

    void OnDisable()
    {
        disable();
    }

    void InitFromObject()
    {
        Debug.Log("Init from object");
        Init();
    }

    void Start()
    {
         Debug.Log("Init from start");
         InitFromObject();
    }

    void Update()
    {
        update();
    }

    static void onTrophyInited()
    {
        MPAppEvents.FireAchievementsReady();
    }

    public static void Init()
    {
        Debug.Log("Init MPAchievementManager");
        if (_instance == null)
        {
            Debug.Log("Creating new instance");
            GameObject dummyObject = new GameObject();
            // AddComponent runs Awake on the new component, which also assigns _instance and keeps
            // the dummy object across scene loads.
            _instance = dummyObject.AddComponent<MPAchievementManager>();
        }
        _instance.init();
    }

    public List<string> tropyNames;
    public static bool IsUnlocked(string achievName)
    {
        return _instance.isUnlocked(achievName);
    }

    public static void Unlock(string achievName)
    {
        Debug.Log("Unlock Trophy :" + achievName);
        _instance.unlock(achievName);	
    }

    void init()
    { 
        // When Steam is not ready, no callback is registered and the achievements-ready event is
        // not fired, so listeners waiting on it get nothing.
        if (!SteamManager.Initialized)
        {
            Debug.LogError("Steam not inited :/");
            return;
        }

        m_GameID = new Steamworks.CGameID(Steamworks.SteamUtils.GetAppID());
        // The callback object is kept in a field so the registration stays reachable while this
        // component lives.
        m_UserAchievementStored = Steamworks.Callback<Steamworks.UserAchievementStored_t>.Create( new Steamworks.Callback<Steamworks.UserAchievementStored_t>.DispatchDelegate(OnAchievementStored) );
        onTrophyInited();

    }

    void unlock(string achievName)
    {
        Steamworks.SteamUserStats.SetAchievement(achievName);
    }

    bool isUnlocked(string achievName)
    {
        bool ret = false;
        Steamworks.SteamUserStats.GetAchievement(achievName, out ret);
        return ret;
    }

    void enable()
    {
    }

    void disable()
    {	
    }

    void update()
    {
        
    }

    private void OnAchievementStored( Steamworks.UserAchievementStored_t pCallback )
    {
        // we may get callbacks for other games' stats arriving, ignore them
        if ( (ulong)m_GameID == pCallback.m_nGameID )
        {
            // A zero maximum progress marks a completed unlock; a non-zero maximum means the
            // callback reports partial progress, which is only logged.
            if (pCallback.m_nMaxProgress == 0)
            {
                Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
            
                if(achievementUnlockedEvent != null)
                {
                    achievementUnlockedEvent( pCallback.m_rgchAchievementName);
                }
            }
            else
            {
                Debug.Log("Achievement '" +  pCallback.m_rgchAchievementName + "' progress callback, (" +  pCallback.m_nCurProgress + "," +  pCallback.m_nMaxProgress + ")");
            }
        }
    }
}
