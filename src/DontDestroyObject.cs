/*
 * Keeps its game object alive across scene loads from Awake on.
 */
using UnityEngine;

public class DontDestroyObject : MonoBehaviour {
	void Awake() {
		DontDestroyOnLoad(gameObject);
	}
}
