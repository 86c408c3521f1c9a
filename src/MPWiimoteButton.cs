/*
 * Input for a numbered Wiimote button that always reports neither held nor just pressed.
 */
using UnityEngine;

public class MPWiimoteButton : MPInput
{

    public int button;

    public override bool IsUsed(int player)
    {
        return false;
    }

    public override bool IsStarting(int player)
    {
        return false;
    }
}
