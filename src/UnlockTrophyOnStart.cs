using UnityEngine;

public class UnlockTrophyOnStart : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
		Debug.Log("#########UNLOCK");
		// Runs every time this object starts, so repeated loads repeat the unlock call.
		MPAchievementManager.Unlock("Level_22");
	}
}
