using System;
using UnityEngine;
using UnityEngine.SceneManagement;



public class GenericConnectionEvent : MonoBehaviour
{
    /// <summary>
    /// Occurs when on controller disconnection.
    /// </summary>
    public event Action<GenericConnectionEvent> OnControllerDisconnected;

	/// <summary>
	/// Occurs when on controller reconnection.
	/// </summary>
    public event Action<GenericConnectionEvent> OnControllerReconnected;

    public GameObject overridePopup;

	/// <summary>
	/// When true, each event is also raised app-wide through MPAppEvents.
	/// </summary>
	public bool isMainController = true;


	/// <summary>
	/// Called when missing controller reconnection.
	/// </summary>
	protected void ControllerReconnection ()
	{
		// Instance listeners run before the app-wide MPAppEvents listeners.
		if (this.OnControllerReconnected != null) {
			OnControllerReconnected (this);
		}

		if(isMainController){
			MPAppEvents.FireMainControllerReconnected();
		}
    }
	
	/// <summary>
	/// Called when missing controller disconnection.
	/// </summary>
	protected void ControllerDisconnection ()
	{
		// Same order as reconnection: instance event first, then the app-wide one for the main
		// controller.
		if (this.OnControllerDisconnected != null) {
			OnControllerDisconnected (this);
		}

		if(isMainController){
			MPAppEvents.FireMainControllerDisconnected();
		}
    }
}
