/*
 * Runs an action after a delay in scaled seconds, as a coroutine on one MPTools game object that
 * is created on the first call and again once destroyed.
 */
using UnityEngine;
using System.Collections;

public class MPTools : MonoBehaviour
{
	private static MPTools s_instance = null;

	private static void checkInstance() {
		if (s_instance == null) {
			s_instance = new GameObject () { name = "MPTools" }.AddComponent<MPTools> ();
		}
	}
	
	public static void Invoke(System.Action method, float delay) {
		checkInstance ();
		s_instance.StartCoroutine (s_instance.invokeCoroutine (method, delay));
	}

	IEnumerator invokeCoroutine(System.Action method, float delay) {
		yield return new WaitForSeconds (delay);
		method.Invoke ();
	}
}
