/*
 * While enabled, subscribes to each listed battery source's level-change event and unsubscribes on
 * disable; the handler gets the source and new level but does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class BatteryEventController : EventController
{

	public GenericBatteryEvent[] batteryEvents;

	void OnEnable ()
	{
		foreach(GenericBatteryEvent be in batteryEvents){
			be.OnBatteryLevelChanged += OnBatteryLevelChanged;
		}
	}

	void OnDisable(){
		foreach(GenericBatteryEvent be in batteryEvents){
			be.OnBatteryLevelChanged -= OnBatteryLevelChanged;
		}
	}

	void OnBatteryLevelChanged(GenericBatteryEvent source, MPBatteryLevel batteryLevel){

	}
}
