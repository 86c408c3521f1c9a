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



}
