using System;
using UnityEngine;
using UnityEngine.SceneManagement;



public class GenericBatteryEvent : MonoBehaviour {

	public string BatteryPopupName;

	protected MPBatteryLevel mBatteryLevel;

	/// <summary>
	/// Occurs when on controller battery level changed.
	/// </summary>
	public event Action<GenericBatteryEvent,MPBatteryLevel> OnBatteryLevelChanged;


	/// <summary>
	/// Called when the battery level changes.
	/// </summary>
	protected void BatteryLevelChange ()
	{
		// Passes the current mBatteryLevel, so set that field before calling; with no subscribers
		// nothing happens.
		if (this.OnBatteryLevelChanged != null) {
			OnBatteryLevelChanged (this,mBatteryLevel);
		}
		
	}


}
