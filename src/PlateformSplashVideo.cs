/*
 * Plays the movie texture and audio on the PC plane at start and checks playback each frame. When
 * the video has been seen playing and then stops, OnVideoEnd runs once, which activates target and
 * sends it functionEvent.
 */
using UnityEngine;

public class PlateformSplashVideo : MonoBehaviour
{
	public GameObject planePC;
	public GameObject planePS4;
	public GameObject planePSVita;
	private GameObject plane;
	public string functionEvent = string.Empty;
	public GameObject target;
	
	public string MoviePathPS4 = string.Empty;
	public string MoviePathPS3 = string.Empty;
	public string MoviePathPSVita = string.Empty;
	public string MoviePathEditor = string.Empty;
	private string MoviePath = string.Empty;
	
	private bool looping = false;
	private bool started = false;	
	private bool videoPlayed = false;
	
	private float mCurrentPosition = 0.0f;
	private MovieTexture video = null;
	
	void Start()
	{
		MoviePath = MoviePathEditor;
		plane = planePC;
		
		plane.SetActive(true);
		
		Renderer pr = plane.GetComponent<Renderer>();
		AudioSource sr = plane.GetComponent<AudioSource>();
		// The plane's main texture must be a MovieTexture, or this cast throws.
		video = (MovieTexture)pr.material.mainTexture;		
		
		sr.Play();
		video.Play();
	}	
	
	void delayedPS3VideoStart()
	{		
	}
	
	void Update() 
	{		
		if(video != null)
		{
			// The end is detected only after playback was seen running, so a video that never
			// reports playing never triggers OnVideoEnd. videoPlayed limits OnVideoEnd to one
			// call.
			if(IsPlaying() && !started)
			{
				Debug.Log("Video Start !");
				started = true;
			}
			else if(started && !IsPlaying() && !videoPlayed)
			{				
				OnVideoEnd();
				videoPlayed = true;
			}
		}
	}
	
	bool IsPlaying()
	{		
		return video.isPlaying;
	}
	
	void OnPostRender()
	{
		OnCameraPostRender();			
	}
	
	public void OnCameraPostRender()
	{	
	}
	
	void OnPreRender()
	{		
		OnCameraPreRender();
	}
	
	public void OnCameraPreRender()
	{	
	}		
		
	void OnVideoEnd()
	{
		// The color is reset to white before the target is activated.
		PS4ControllerColor.SetColor(255,255,255);
		Debug.Log("Video end...");
		if(target != null)
		{
			target.SetActive(true);
			// With a null or empty name, the target is only activated.
			if(functionEvent != null && functionEvent != string.Empty)
			{
				target.SendMessage(functionEvent);
			}
		}
	}
	
}
