/*
 * Nunchuk stick input whose vector is always zero, so with the default dead zone IsUsed is false
 * and GetInputValue returns 0.
 */
using UnityEngine;

public class MPNunchukStick : MPStickInput
{

    public override bool IsUsed(int player)
    {
        return checkAxis(getStickValue(player));
    }

    public override float GetInputValue(int player)
    {
        return getValue(getStickValue(player));
    }

    public override bool IsStarting(int player)
    {
        return base.IsStarting(player);
    }

    Vector2 getStickValue(int player)
    {
        return Vector2.zero;
    }

}
