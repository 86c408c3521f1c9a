/*
 * Relays connection events from an ordered list of sources as events that carry the sender's
 * position in that list, so listeners learn which channel changed. Subscriptions follow the
 * component's enabled state, and each relayed call looks up the sender's index before firing.
 */
using UnityEngine;

public class ChannelsConnectionEvent : MonoBehaviour
{
    public GenericConnectionEvent[] channelEvents;

    public event System.Action<ChannelsConnectionEvent, uint> OnControllerReconnected;

    public event System.Action<ChannelsConnectionEvent, uint> OnControllerDisconnected;


    void OnEnable()
    {
        for (int i = 0; i < channelEvents.Length; i++)
        {
            channelEvents[i].OnControllerReconnected += ControllerReconnection;
            channelEvents[i].OnControllerDisconnected += ControllerDisconnection;
        }
    }

    void OnDisable()
    {
        for (int i = 0; i < channelEvents.Length; i++)
        {
            channelEvents[i].OnControllerReconnected -= ControllerReconnection;
            channelEvents[i].OnControllerDisconnected -= ControllerDisconnection;
        }
    }

    /// <summary>
    /// Linear search by reference that returns the first matching index or -1. A source listed
    /// twice is subscribed twice, so it is reported twice, both times with its first index.
    /// </summary>
    int getIndexOfSource(GenericConnectionEvent source) {
        for (int i = 0; i < channelEvents.Length; i++)
        {
            if (source == channelEvents[i])
            {
                return i;
            }
                   
        }
        return -1;
    }

    protected void ControllerReconnection(GenericConnectionEvent source)
    {
        int index = getIndexOfSource(source);
        // Events from a source missing from the list (index -1) are dropped.
        if (index >= 0 && OnControllerReconnected != null)
        {
            OnControllerReconnected(this, (uint)index);
        } 
    }
    protected void ControllerDisconnection(GenericConnectionEvent source)
    {
        int index = getIndexOfSource(source);
        if (index >= 0 && OnControllerDisconnected != null)
        {
            OnControllerDisconnected(this, (uint)index);
        }
    }
}
