/*
 * Base for input-driven selectors. It keeps the scripts that follow the selector's enabled state,
 * the message names and sound sent to items, and the last change time that subclasses use to pace
 * moves.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaseItemSelector : MonoBehaviour 
{
	public List<MonoBehaviour> dependingScripts;
	public AudioClip validSound;
	public string validMessage = "OnValid";
	public string selectMessage = "OnSelect";
	public string unselectMessage = "OnUnselect";
	public bool unselectOnDisable = true;
	
	protected float _lastChangeTime;
	
	/// <summary>
	/// Setting enabled to false makes Unity call the subclass OnDisable, and then every depending
	/// script is turned off as well.
	/// </summary>
	public void DisableSelector()
	{
		this.enabled = false;
		disableDependingScripts();
	}
	
	protected void enableDependingScripts()
	{
		foreach(MonoBehaviour s in dependingScripts)
		{
			if(s != null)
				s.enabled = true;
		}
	}
	
	/// <summary>
	/// Null entries are skipped, as when enabling.
	/// </summary>
	protected void disableDependingScripts()
	{
		foreach(MonoBehaviour s in dependingScripts)
		{
			if(s != null)
				s.enabled = false;
		}
	}
	
	protected void playSound()
	{
		// The sound plays only when this object has an AudioSource and a clip is assigned.
		if(GetComponent<AudioSource>() && validSound)
		{		
			GetComponent<AudioSource>().PlayOneShot(validSound);
		}
	}
	
	protected void sendMessageTo(string message, GameObject target)
	{
		// Null or empty names and missing targets are skipped. SendMessage is called with no
		// options, so Unity reports an error if nothing receives it.
		if(message != null && message.Length > 0 && target)
		{			
			target.SendMessage(message);
		}
	}
	public virtual GameObject getCurrentItem()
	{
		return null;
	}
}
