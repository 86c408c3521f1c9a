/*
 * Posts OnOpenPS when the main controller disconnects and OnClosePS when it reconnects, the same
 * names PauseOnConsoleButton posts for the hardware menu.
 */
using UnityEngine;

public class PauseOnCtrlDisconnection : MonoBehaviour
{
    void Awake()
    {
        MPAppEvents.OnMainControllerDisconnected += OnDisconnect;
        MPAppEvents.OnMainControllerReconnected += OnReconnect;
    }

    void OnDestroy()
    {
        MPAppEvents.OnMainControllerDisconnected -= OnDisconnect;
        MPAppEvents.OnMainControllerReconnected -= OnReconnect;
    }
    
	private void OnDisconnect()
	{
		NotificationCenter.DefaultCenter.PostNotification( this, "OnOpenPS" );
	}
	
	private void OnReconnect()
	{
		NotificationCenter.DefaultCenter.PostNotification( this, "OnClosePS" );
	}
}
