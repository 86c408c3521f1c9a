/*
 * Forwards Steam overlay activation to the app event hub as a hardware menu opening, but only if
 * Steam is initialised.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;


using Steamworks;

public class SteamLiveCycleEvent : MonoBehaviour {

	protected Callback<GameOverlayActivated_t> m_overlayActivated;

	void Start(){

		// Without Steam, the callback is never created.
		if (!SteamManager.Initialized) {
			Debug.LogError("Steam not inited :/");
			return;
		}
		this.m_overlayActivated = Callback<GameOverlayActivated_t>.Create (OnOverlayActivated);//we are subscribing to some steam callbacks
	}



	void OnOverlayActivated (GameOverlayActivated_t pCallback)
	{
		// Closing the overlay raises nothing here.
		if (Convert.ToBoolean (pCallback.m_bActive)) {

			Debug.Log ("[SteamLiveCycle] OverlayActivated");
			MPAppEvents.FireHardwareMenu(true);
		} 
	}
}
