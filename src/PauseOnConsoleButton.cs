/*
 * Turns the platform's hardware-menu and suspend events into OnOpenPS and OnClosePS notifications
 * posted through NotificationCenter. It subscribes in Awake and unsubscribes in OnDestroy.
 */
using UnityEngine;

public class PauseOnConsoleButton : MonoBehaviour
{    
    public bool simulOpen = false;
    public bool simulClose = false;

    void Awake()
    {
        MPAppEvents.OnHardwareMenuOpened += OnHardwareMenuOpened;
        // Suspending uses the same handler as opening the menu, so both post OnOpenPS.
        MPAppEvents.OnSuspending += OnHardwareMenuOpened;
        MPAppEvents.OnHardwareMenuClosed += OnHardwareMenuClosed;
    }

    void OnDestroy()
    {
        MPAppEvents.OnHardwareMenuOpened -= OnHardwareMenuOpened;
        MPAppEvents.OnSuspending -= OnHardwareMenuOpened;
        MPAppEvents.OnHardwareMenuClosed -= OnHardwareMenuClosed;
    }
    
	// Delegate for when the PlayStation button has been pressed
	private void OnHardwareMenuOpened()
	{
		NotificationCenter.DefaultCenter.PostNotification( this, "OnOpenPS" );
	}
	
	private void OnHardwareMenuClosed()
	{
		NotificationCenter.DefaultCenter.PostNotification( this, "OnClosePS" );
	}
}
