/*
 * Plays nothing. Start goes straight to the end-of-video step, which activates target and sends it
 * functionEvent, so the next object takes over as soon as this component starts.
 */
using UnityEngine;


#region XBOX360_VIDEO_WRAPPER
public class XBOVideoPlaybackWrapper : MonoBehaviour
{
	public string m_movieFileName;

	public float m_prePlaybackDelayTime = 0.0f;
	public float m_postPlaybackHoldTime = 0.0f;
	public float m_postPlaybackFadeTime = 1.0f;

	public int m_movieWidth = 0;
	public int m_movieHeight = 0;

	private bool m_issuePluginEvent = false;
	
	private bool m_isPlaying = false;
	private bool m_isPaused = false;
	private bool m_playbackJustFinished = false;
	private bool m_initialized = false;
	
    public GameObject target;
    public string functionEvent = string.Empty;

	private void Start()
    {
        OnVideoEnd();
    }

    private void OnVideoEnd()
    {
        Debug.Log("Video end...");
        if (target != null)
        {
            target.SetActive(true);
            // With a null or empty functionEvent, the target is activated but no message is sent.
            if (functionEvent != null && functionEvent != string.Empty)
            {
                target.SendMessage(functionEvent);
            }
        }
    }
}

#endregion
