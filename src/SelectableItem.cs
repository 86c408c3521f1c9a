/*
 * Forwards selector messages to callbacks by name. Select and unselect go to selectCBTarget, and
 * valid goes to validCBTarget with this component as the argument. A missing target falls back to
 * this object and is stored, and an empty callback name sends nothing.
 */
using UnityEngine;

public class SelectableItem : MonoBehaviour 
{
	public string validCallback;
	public string selectCallback;
	public string unselectCallback;
	public GameObject validCBTarget;
	public GameObject selectCBTarget;
	
	public void OnUnselect()
	{
		if(!selectCBTarget)
		{
			selectCBTarget = gameObject;
		}
		if(unselectCallback.Length > 0)
		{
			selectCBTarget.SendMessage(unselectCallback);
		}
	}
	
	public void OnSelect()
	{
		if(!selectCBTarget)
		{
			selectCBTarget = gameObject;
		}
		if(selectCallback.Length > 0)
		{
			selectCBTarget.SendMessage(selectCallback);
		}
	}
	
	public void OnValid()
	{
		if(!validCBTarget)
		{
			validCBTarget = gameObject;
		}
		if(validCallback.Length > 0)
		{
			validCBTarget.SendMessage(validCallback, this);
		}
	}
}
