/*
 * Activates or deactivates target in response to the OnEnableTarget and OnDisableTarget messages.
 */
using UnityEngine;

public class ObjectEnabler : MonoBehaviour 
{
	public GameObject target;
	
	void OnEnableTarget()
	{
		target.SetActive(true);
	}
	
	void OnDisableTarget()
	{
		target.SetActive(false);
	}
}
