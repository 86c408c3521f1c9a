/*
 * Moves a highlight over a grid of items from four direction actions. Items are indexed as a list
 * of columns, with x choosing the column and y the row. Each move unselects the old item and
 * selects the new one, and a valid press messages the current item. FakeSelectableItem reads
 * CurrentItemPos to tell which way the last move went.
 */
using UnityEngine;
using System.Collections.Generic;

public class MatrixItemSelector : BaseItemSelector 
{
	/// <summary>
	/// Unity does not serialize nested lists, so items must be filled at runtime. Until then,
	/// enabling and Update skip it.
	/// </summary>
	public List<List<GameObject>> items;
	public string ActionUp, ActionDown, ActionLeft, ActionRight, ActionValid;
	public Vector2 startPos = Vector2.zero;
	
	private const float pauseBetweenAction = 0.5f;
	private Vector2 _currentItem;

	// Use this for initialization
	void Awake () 
	{
		_currentItem = startPos;
	}

	// Activate / desactivate the selector
	void OnEnable()
	{
		if(unselectOnDisable)
		{
			_currentItem = startPos;
		}
		if(items != null)
		{	
			sendMessageTo(selectMessage, itemAt(_currentItem));
			// Unlike ItemSelector, enabling also stamps the change time, so the first move waits
			// 0.5 s.
			_lastChangeTime = Time.time;
		}
		enableDependingScripts();
	}
	
	void OnDisable()
	{		
		// The item is read before the reset, so the unselect reaches the item that was
		// highlighted. itemAt needs the position in range.
		GameObject go = items != null ? itemAt(_currentItem) : null;
		if(unselectOnDisable)
		{
			_currentItem = startPos;
			if(go)
			{
				go.SendMessage(unselectMessage, SendMessageOptions.DontRequireReceiver);
			}
		}
		_lastChangeTime = Time.time;
		disableDependingScripts();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A grid not filled yet, an empty grid or an empty first column ignores all input.
		if(items != null && items.Count > 0 && items[0].Count > 0)
		{
			if(MPInputManager.IsStarting(ActionValid, 1))
			{				
				if(validMessage.Length > 0)
				{
					playSound();
					sendMessageTo(validMessage,itemAt(_currentItem));
				}
			}
			// At most one move is made per 0.5 s. When several actions are held, the priority is
			// Right, then Left, then Down, then Up.
			if( (Time.time - _lastChangeTime) > pauseBetweenAction)
			{
				if(MPInputManager.IsUsed(ActionRight, 1))
				{	
					_lastChangeTime = Time.time;
					OnNextX();
				}
				else if(MPInputManager.IsUsed(ActionLeft, 1))
				{
					_lastChangeTime = Time.time;
					OnPrevX();
				}
				else if(MPInputManager.IsUsed(ActionDown, 1))
				{
					_lastChangeTime = Time.time;
					OnNextY();
				}
				else if(MPInputManager.IsUsed(ActionUp, 1))
				{
					_lastChangeTime = Time.time;
					OnPrevY();
				}
			}
		}
	}
	
	private GameObject itemAt(Vector2 pos)
	{	
		// pos is truncated to ints and read column first, so (2,1) reads items[2][1].
		return items[(int)pos.x][(int)pos.y];
	}
	
	private void OnNextX()
	{
		Vector2 max = _currentItem;
		max.x = _currentItem.x + 1;
		if(max.x >= items.Count)return; // no restart
		if(max != _currentItem)
		{
			// Unlike ItemSelector, the old item is unselected before the new one is selected.
			sendMessageTo(unselectMessage, itemAt(_currentItem));
			_currentItem = max;
			sendMessageTo(selectMessage, itemAt(max));
		}
	}
	
	private void OnPrevX()
	{
		Vector2 min = _currentItem;
		min.x = _currentItem.x - 1;
		if(min.x < 0 )return; // no restart
		if(min != _currentItem)
		{
			sendMessageTo(unselectMessage, itemAt(_currentItem));
			_currentItem = min;
			sendMessageTo(selectMessage, itemAt(min));
		}
	}
	
	private void OnNextY()
	{
		Vector2 max = _currentItem;
		max.y = _currentItem.y + 1;
		// Rows are bounded by the length of the first column, so every column needs at least that
		// many items.
		if(max.y >= items[0].Count)return; // no restart
		if(max != _currentItem)
		{
			sendMessageTo(unselectMessage, itemAt(_currentItem));
			_currentItem = max;
			sendMessageTo(selectMessage, itemAt(max));
		}
	}
	
	private void OnPrevY()
	{
		Vector2 min = _currentItem;
		min.y = _currentItem.y - 1;
		if(min.y < 0 )return; // no restart
		if(min != _currentItem)
		{
			sendMessageTo(unselectMessage, itemAt(_currentItem));
			_currentItem = min;
			sendMessageTo(selectMessage, itemAt(min));
		}
	}
	
	public override GameObject getCurrentItem()
	{
		return itemAt(_currentItem);
	}
	
	public Vector2 CurrentItemPos
	{
		get{return _currentItem;}
	}
}
