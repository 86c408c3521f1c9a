/*
 * Pro Controller stick input on MPStickInput whose vector is always zero. With the default dead
 * zone, IsUsed is false, GetInputValue returns 0 and IsStarting never fires.
 */
using UnityEngine;

public class MPProControllerStick : MPStickInput
{

    public override bool IsUsed(int player)
    {

        if (checkAxis(getProCtrlStick(player)))
        {
            return true;
        }
        return false;
    }

    public override bool IsStarting(int player)
    {
        return base.IsStarting(player);
    }

    Vector2 getProCtrlStick(int player)
    {
        return Vector2.zero;
    }

    public override float GetInputValue(int player)
    {
        return getValue(getProCtrlStick(player));
    }
}
