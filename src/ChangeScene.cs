/*
 * Loads the scene named by sceneToLoad when loadNextScene is called or sent.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour 
{
	public string sceneToLoad = string.Empty;	
	
	void loadNextScene()
	{
		Application.LoadLevel(sceneToLoad);
	}
}
