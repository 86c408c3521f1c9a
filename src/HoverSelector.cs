/*
 * Turns selection messages into OnHover true or false, sent to this object's own components.
 */
using UnityEngine;

public class HoverSelector : MonoBehaviour {

	void OnSelect()
	{
		SendMessage("OnHover",true);
	}
	
	void OnUnselect()
	{
		SendMessage("OnHover",false);
	}
}
