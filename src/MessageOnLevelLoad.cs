/*
 * Sends message to target, itself if unset, at Awake and after every scene load, and keeps both
 * alive across loads.
 */
using UnityEngine;

public class MessageOnLevelLoad : MonoBehaviour
{
	public string message;
	public GameObject target;

	void Awake()
	{
		if (!target) {
			target = this.gameObject;
		}
		DontDestroyOnLoad (gameObject);
		DontDestroyOnLoad (target);

		OnLevelWasLoaded (0);
	}

	void OnEnable()
	{
	}

	void OnLevelWasLoaded(int lvl)
	{
		MPMessage.SendMessageTo (message, target);
	}
}
