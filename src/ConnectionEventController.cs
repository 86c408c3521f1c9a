/*
 * Shows a popup when any listed source reports a lost controller and removes it when any source
 * reports a reconnection, using the popup helpers inherited from the base controller.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class ConnectionEventController : EventController
{

	public GenericConnectionEvent[] connectionEvents;
	private bool mIsConnected = true;


	void OnEnable ()
	{

		foreach(GenericConnectionEvent ce in connectionEvents){
			ce.OnControllerDisconnected += OnControllerDisconnected;
			ce.OnControllerReconnected += OnControllerReconnected;
		}

	}

	void OnDisable(){
		foreach(GenericConnectionEvent ce in connectionEvents){
			ce.OnControllerDisconnected -= OnControllerDisconnected;
			ce.OnControllerReconnected -= OnControllerReconnected;
		}
	}

	void OnControllerDisconnected(GenericConnectionEvent source){

		Debug.Log ("OnMPPause");
		if(!IsPopupShown()){
			// A source's own popup takes precedence over the generic one. Only one popup exists at
			// a time.
			ShowPopup(source.overridePopup != null? source.overridePopup : genericPopup);
		}
    }
	void OnControllerReconnected(GenericConnectionEvent source){

		Debug.Log ("OnMPUnpause");
		if(IsPopupShown()){
			HidePopup();
		}

	}

}
