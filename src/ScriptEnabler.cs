/*
 * Enables or disables every script in targets on the OnEnableScript and OnDisableScript messages.
 * Unlike the selectors, null entries are not skipped.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScriptEnabler : MonoBehaviour 
{
	public List<MonoBehaviour> targets;
	
	void OnEnableScript()
	{
		foreach(MonoBehaviour mb in targets)
		{
			mb.enabled = true;
		}
	}
	
	void OnDisableScript()
	{
		foreach(MonoBehaviour mb in targets)
		{
			mb.enabled = false;
		}
	}
}
