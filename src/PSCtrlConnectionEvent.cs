using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Raising events and the main-controller relay come from GenericConnectionEvent.
/// </summary>
public class PSCtrlConnectionEvent : GenericConnectionEvent
{


    public int channel = 0;
    private bool mConnected = true;
    private float lastScanTime = 0;
    public bool simulDisco = false;
    float delayBetweenScans = 0.5f;

    /// <summary>
    /// Every delayBetweenScans seconds, reads whether the pad of this channel (0 is the first pad
    /// slot) is connected; simulDisco reads as disconnected.
    /// </summary>
    void Update()
    {
        if (Time.time - lastScanTime < delayBetweenScans)
        {
            return;
        }
        lastScanTime = Time.time;

        bool connected = !simulDisco && MPInputData.CommonInput.GetControllersForPlayer(channel + 1).Count > 0;
        if (connected != mConnected)
        {
            mConnected = connected;
            if (connected)
            {
                ControllerReconnection();
            }
            else
            {
                ControllerDisconnection();
            }
        }
    }


}
