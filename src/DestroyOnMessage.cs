/*
 * Destroys its own game object when sent the DestroyObject message.
 */
using UnityEngine;

public class DestroyOnMessage : MonoBehaviour
{
	void DestroyObject()
	{
		Destroy (gameObject);
	}

}
