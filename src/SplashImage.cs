/*
 * Loads sceneToLoad after splashDuration seconds, scheduled once in Start by invoking the method
 * by name.
 */
using UnityEngine;

public class SplashImage : MonoBehaviour 
{
	public float splashDuration = 3.0f;
	public string sceneToLoad = string.Empty;		
	
	// Use this for initialization
	void Start () 
	{
		Invoke("loadNextScene",splashDuration);		
	}

	void loadNextScene()
	{
		Application.LoadLevel(sceneToLoad);
	}	
}
