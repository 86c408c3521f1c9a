/*
 * Static event hub for app-wide signals. Code anywhere calls a Fire method, which invokes the
 * matching static event if it has subscribers. No instance is needed, and handlers run
 * synchronously on the calling thread in subscription order.
 */
using UnityEngine;

public class MPAppEvents : MonoBehaviour
{

    /// <summary>
    /// Static events keep their subscribers referenced for the whole run, so objects must
    /// unsubscribe, for example in OnDisable, or they outlive their scene.
    /// </summary>
    public static event System.Action OnHardwareMenuOpened;

    public static event System.Action OnHardwareMenuClosed;

    public static event System.Action OnMainControllerDisconnected;

    public static event System.Action OnMainControllerReconnected;

    public static event System.Action OnPauseGame;

    public static event System.Action OnResumeGame;

    public static event System.Action OnSaveDataReady;

    public static event System.Action OnAchievementsReady;

    public static event System.Action OnUserLoggedOut;

    public static event System.Action OnUserLoggedIn;

    public static event System.Action OnUserChanged;

    public static event System.Action OnNewGameSession;

    public static event System.Action OnSuspending;

    public static event System.Action OnResuming;

    /// <summary>
    /// Here we create all actions that fire our events
    /// All functions types that want to subscibe to these events, just add their functions,
    /// and they'll be automatically called
    /// </summary>


    public static void FireHardwareMenu(bool open) {
        Debug.Log("  [MPAPPEVENTS] Fire Hardware Menu" + (open ? "Open" : "Closed"));
        // Single entry point for both states: true raises OnHardwareMenuOpened and false raises
        // OnHardwareMenuClosed.
        if (open)
            { if (OnHardwareMenuOpened != null) OnHardwareMenuOpened(); }
        else
            { if (OnHardwareMenuClosed != null) OnHardwareMenuClosed(); }
    }

    /// <summary>
    /// Raised by connection sources flagged as main controller, on each disconnection they report.
    /// </summary>
    public static void FireMainControllerDisconnected()
    {
        Debug.Log("  [MPAPPEVENTS] Fire Controller Disconnected");
        // The null check skips invocation when nobody has subscribed. An exception in one handler
        // stops the later handlers and reaches the caller.
        if (OnMainControllerDisconnected != null)
        {
            OnMainControllerDisconnected();
        }
    }

    public static void FireMainControllerReconnected()
    {
        Debug.Log("  [MPAPPEVENTS] Fire Controller Reconnected");
        if (OnMainControllerReconnected != null)
        {
            OnMainControllerReconnected();
        }
    }

    //pause
    public static void FirePauseGame()
    {
        // Pause and resume fire without writing a log line.
        if (OnPauseGame != null)
        {
            OnPauseGame();
        }
    }

    //resume
    public static void FireResumeGame()
    {
        if (OnResumeGame != null)
        {
            OnResumeGame();
        }
    }

    //save is ready
    public static void FireSaveDataReady()
    {
        // Save-data and achievement readiness are signalled with no arguments and no logging.
        if (OnSaveDataReady != null)
        {
            OnSaveDataReady();
        }
    }

    //achievements ready
    public static void FireAchievementsReady()
    {
        if (OnAchievementsReady != null)
        {
            OnAchievementsReady();
        }
    }

    //user logged out
    public static void FireUserLoggedOut()
    {
        Debug.Log("  [MPAPPEVENTS] Fire User Logged Out event");
        if (OnUserLoggedOut != null)
        {
            OnUserLoggedOut();
        }
    }

    //user logged in
    public static void FireUserLoggedIn(int uid)
    {
        // The user id appears only in the log, and subscribers receive no arguments.
        Debug.Log("  [MPAPPEVENTS] Fire User " + uid + " Logged In event");
        if (OnUserLoggedIn != null)
        {
            OnUserLoggedIn();
        }
    }

    public static void FireUserChanged(int oldId, int newId)
    {
        // The old and new ids are only logged, so handlers get no ids.
        Debug.Log("  [MPAPPEVENTS] Fire User Changed event from " + oldId + " to " + newId);
        if (OnUserChanged != null)
        {
            OnUserChanged();
        }
    }

    public static void FireNewGameSession()
    {
        Debug.Log("  [MPAPPEVENTS] Fire New Game session");
        if (OnNewGameSession != null)
        {
            OnNewGameSession();
        }
    }

    public static void FireSuspending()
    {
        Debug.Log("  [MPAPPEVENTS] Fire App Suspending");
        if (OnSuspending != null)
        {
            OnSuspending();
        }
    }

    public static void FireResuming()
    {
        Debug.Log("  [MPAPPEVENTS] Fire App Resuming");
        if (OnResuming != null)
        {
            OnResuming();
        }
    }

}
