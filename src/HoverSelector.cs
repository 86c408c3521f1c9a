using UnityEngine;

public class HoverSelector : MonoBehaviour {

	void OnSelect()
	{
		// Selecting passes false to OnHover, and unselecting passes true.
		SendMessage("OnHover",false);
	}
	
	void OnUnselect()
	{
		SendMessage("OnHover",true);
	}
}
