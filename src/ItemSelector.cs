/*
 * Moves a highlight along a list of items from input actions. Select and unselect messages go to
 * the items as the index changes, and a valid press sends the valid message to the current item.
 * Enabling and disabling the component resets the index and toggles the depending scripts.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemSelector : BaseItemSelector 
{
	public List<GameObject> itemHolders;
	public string ActionNext, ActionPrev, ActionValid;
	public int startItem = 0;
	
	private const float pauseBetweenAction = 0.5f;
	private int _currentItem;
	
	// Use this for initialization
	void Awake () 
	{
		_currentItem = startItem;
	}

	void OnEnable()
	{
		if(unselectOnDisable)
		{
			// With unselectOnDisable off, re-enabling keeps the last index and selects that item
			// again.
			_currentItem = startItem;
		}
		if(itemHolders.Count > 0)
		{	
			// startItem must be a valid index here. An empty list sends nothing.
			sendMessageTo(selectMessage, itemHolders[_currentItem]);
		}
		enableDependingScripts();
	}
	
	void OnDisable()
	{		
		if(unselectOnDisable && itemHolders.Count > 0)
		{
			// The item is read before the reset, so the unselect reaches the item that was
			// highlighted.
			GameObject go = itemHolders[_currentItem];
			_currentItem = startItem;
			if(go)
			{
				go.SendMessage(unselectMessage, SendMessageOptions.DontRequireReceiver);
			}
		}
		// Moves stay blocked until 0.5 s after the selector was disabled.
		_lastChangeTime = Time.time;
		disableDependingScripts();
	}

	// Update is called once per frame
	void Update () 
	{
		if(itemHolders.Count > 0)
		{
			if(MPInputManager.IsStarting(ActionValid, 1))
			{				
				if(validMessage.Length > 0)
				{
					playSound();
					sendMessageTo(validMessage,itemHolders[_currentItem]);
				}
			}
			
			// A press validates once, but a move waits for more than 0.5 s since the
			// last move. Prev wins if both are held.
			if( (Time.time - _lastChangeTime) > pauseBetweenAction)
			{				
				if(MPInputManager.IsUsed(ActionPrev, 1))
				{					
					_lastChangeTime = Time.time;
					OnPrev();
				}
				else if(MPInputManager.IsUsed(ActionNext, 1))
				{
					_lastChangeTime = Time.time;
					OnNext();
				}
			}
		}
	}
	
	public void OnNext()
	{
		// The index is clamped at the last item, so there is no wrap. With 3 items at index 2, max
		// stays 2 and nothing is sent. The new item is selected before the old one is unselected.
		int max = Mathf.Min(itemHolders.Count-1,_currentItem+1);
		if(max != _currentItem)
		{
			sendMessageTo(selectMessage, itemHolders[max]);
			sendMessageTo(unselectMessage, itemHolders[_currentItem]);
			_currentItem = max;
		}
	}
	
	public void OnPrev()
	{
		// The index is clamped at 0, so Prev on the first item does nothing.
		int min = Mathf.Max(0,_currentItem-1);
		if(min != _currentItem)
		{
			sendMessageTo(selectMessage, itemHolders[min]);
			sendMessageTo(unselectMessage, itemHolders[_currentItem]);
			_currentItem = min;
		}
	}
	
	public override GameObject getCurrentItem()
	{
		return itemHolders[_currentItem];
	}
}
