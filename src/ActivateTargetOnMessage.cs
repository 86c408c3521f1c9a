/*
 * Turns on the target object when sent the Activate message.
 */
using UnityEngine;

public class ActivateTargetOnMessage : MonoBehaviour
{
	public GameObject target;

	void Activate()
	{
		target.SetActive (true);
	}
}
