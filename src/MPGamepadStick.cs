/*
 * Stick input whose IsUsed always returns false and whose vector is always zero, so GetInputValue
 * yields 0 for every direction.
 */
using UnityEngine;

public class MPGamepadStick : MPStickInput
{
    public override bool IsUsed(int player)
    {
        return false;
    }

    public override float GetInputValue(int player)
    {
        return getValue(getGPStickValue(player));
    }

    public override bool IsStarting(int player)
    {
        return base.IsStarting(player);
    }

    Vector2 getGPStickValue(int player)
    {
        return Vector2.zero;
    }
}
