/*
 * Counts down delay from each enable, then sends or broadcasts message to target once and disables
 * itself. target defaults to this object.
 */
using UnityEngine;

public class SendMessageAfter : MonoBehaviour 
{
	public float delay = 2f;
	public bool broadcast;
	public GameObject target;
	public string message;
	private float remainingTime;
	
	void OnEnable()
	{
		remainingTime = delay;
		if(!target)
		{
			target = gameObject;
		}
	}
	void Update () 
	{
		remainingTime -= Time.deltaTime;	
		if(remainingTime < 0)
		{
			if(!broadcast)
			{
				target.SendMessage(message, SendMessageOptions.DontRequireReceiver);	
			}
			else
			{
				target.BroadcastMessage(message, SendMessageOptions.DontRequireReceiver);	
			}
			enabled = false;
		}
	}
}
