using UnityEngine;

public class CopyCamera : MonoBehaviour 
{
	public Camera target;
	// Update is called once per frame
	void Update () 
	{
		// The size is copied every frame, so zoom changes on target follow at once. With no target
		// the size is left alone.
		if(target)
		{
			gameObject.GetComponent<Camera>().orthographicSize = target.orthographicSize;
		}
	}
}
