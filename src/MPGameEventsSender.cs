/*
 * Logs game-session and progress events and keeps a shared session Guid taken from MPGameSession.
 * Each component subscribes to MPAppEvents.OnNewGameSession in Awake and unsubscribes in
 * OnDestroy, and copies the new session id into the static field when the event fires. The static
 * Send methods log their call and, through checkGuid, read the session id only while the stored
 * Guid is still empty.
 */
using UnityEngine;
using System;


public abstract class MPGameEventsSender: MonoBehaviour 
{
	public string xboxEventManifest = string.Empty;


	
	#region Unity API 
	
	void Awake()
	{
		Debug.Log("[MPGameEventsSender] Registering OnNewGameSession callback.");
		MPAppEvents.OnNewGameSession += updateGuid;
	}

	void OnDestroy()
	{
		MPAppEvents.OnNewGameSession -= updateGuid;
	}

    void Start()
    {
        Debug.Log("[MPGameEventsSender] Init.");
        Debug.Log("[MPGameEventsSender] Dummy MPGameEventsSender init.");
    }
	
	#endregion
	
	#region Public API
	
	/// <summary>
	/// Shared by every instance and the static methods; Guid.Empty means no session id has been
	/// read yet, which is what triggers checkGuid.
	/// </summary>
	protected static Guid _guid = Guid.Empty;

	void updateGuid()
	{
		Debug.Log("[MPGameEventsSender] New Game Session");
		_guid = MPGameSession.Instance.SessionId;
	}
	
	protected static void checkGuid()
	{
		if(_guid == Guid.Empty)
		{
			Debug.Log("[MPGameEventsSender] Got new Game Session");
			_guid = MPGameSession.Instance.SessionId;
		}
	}
	
	public static void SendGameProgress(float CompletionPercent)
	{
        Debug.Log("[MPGameEventsSender] Game progression : " + CompletionPercent);
        checkGuid();
    }
	
	public static void SendPlayerSessionStart(string MultiplayerCorrelationId, int GameplayModeId, int DifficultyLevelId)
	{
		Debug.Log("[MPGameEventsSender] Player Session Start");
		checkGuid();
	}   
	
	public static void SendPlayerSessionResume()
	{
		Debug.Log("[MPGameEventsSender] SendPlayerSessionResume");
		checkGuid();
	}
	
	public static void SendPlayerSessionPause()
	{
		Debug.Log("[MPGameEventsSender] SendPlayerSessionPause");
		checkGuid();
	}
	
	public static void SendPlayerSessionEnd()
	{
		Debug.Log("[MPGameEventsSender] SendPlayerSessionEnd");
		checkGuid();
	}
	#endregion
}
