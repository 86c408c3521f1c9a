using UnityEngine;

public class DisableTouch : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// These are global switches. They stay off in later scenes until something re-enables
		// them.
		MPInputWrapper.enableTouchInputs = false;
		MPInputWrapper.enableMouseInputs = false;
    }
}
