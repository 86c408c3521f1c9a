using UnityEngine;

public class FakeSelectableItem : MonoBehaviour 
{
	public MatrixItemSelector selector;
	public string prevXMsg, nextXMsg, prevYMsg, nextYMsg;
	private Vector2 _lastSelected;

	// Use this for initialization
	public void Awake () 
	{
		_lastSelected = selector.startPos;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// This is refreshed every frame, so OnSelect can compare against the position from before
		// the move.
		_lastSelected = selector.CurrentItemPos;
	}
	
	public void OnSelect()
	{
		Vector2 diff = selector.CurrentItemPos - _lastSelected;
		// Horizontal moves take priority over vertical ones.
		if(diff.x != 0)
		{
			if(diff.x > 0)
			{
				selector.SendMessage(nextXMsg);
			}
			else
			{
				selector.SendMessage(prevXMsg);
			}		
		}
		else if(diff.y != 0)
		{
			if(diff.y > 0)
			{
				selector.SendMessage(nextYMsg);
			}
			else
			{
				selector.SendMessage(prevYMsg);
			}			
		}				
	}
	
	public void OnUnselect()
	{	
	}
}
