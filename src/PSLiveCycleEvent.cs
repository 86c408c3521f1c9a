/*
 * Unity component whose enable, disable and per-frame hooks do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class PSLiveCycleEvent : MonoBehaviour {

	bool isAlreadyHomed = false;

	void OnEnable () {
	}

	void OnDisable () {
	}

	void Update () {
	}

}
