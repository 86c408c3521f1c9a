/*
 * Treats one D-pad direction as an input for a player. For each controller slot assigned to that
 * player, it reads the horizontal and vertical D-pad axes. It then tests them against the
 * configured direction, the dead zone and the share of the vector length that axis must carry.
 * IsUsed is true as soon as any slot qualifies. IsStarting keeps a per-player flag, so it reports
 * true only on a call where the direction is held after a call where it was not.
 */
using UnityEngine;
using System.Collections.Generic;

public class MPControllerDPAD : MPInput {

    public MPInputData.AxisDirections stickDirection;

    public float deadZone = 0.1f;
    public float requiredPercentage = 0.6f; //% of input held in the given direction

    /// <summary>
    /// Per-player record of whether the direction was held at the previous IsStarting call; a
    /// missing key counts as not held.
    /// </summary>
    Dictionary<int, bool> hasStarted = new Dictionary<int, bool>();

    public override bool IsUsed(int player)
    {
        List<uint> controllerSlots = MPInputData.CommonInput.GetControllersForPlayer(player);
        for (int i = 0; i < controllerSlots.Count; i++)
        {
            Vector2 stickValue = getDPadValue((int)controllerSlots[i]);
            if (checkDPad(stickValue))
            {
                return true;
            }
        }
        return false;
    }

    public override bool IsStarting(int player)
    {
        bool inputUsed = IsUsed(player);
        bool hasStartedPlayer = hasStarted.ContainsKey(player) && hasStarted[player];
        bool isStarted = false;

        if (inputUsed)
        {
            if (hasStartedPlayer == false)
            {
                hasStartedPlayer = true;
                isStarted = true;
            }
        }
        else
        {
            // Not pressed
            hasStartedPlayer = false;
            isStarted = false;
        }
        // Written on every call, so a release is only noticed if IsStarting is called while the
        // direction is released; otherwise the next press is not reported as a start.
        hasStarted[player] = hasStartedPlayer;

        return isStarted;
    }

    Vector2 getDPadValue(int slot)
    {
        Vector2 stickVector = Vector2.zero;

        stickVector.x = MPInputData.MP_XboxOne.GetAxisValue(MPInputData.MP_XboxOne.Axis.DPAD_H, slot);
        stickVector.y = MPInputData.MP_XboxOne.GetAxisValue(MPInputData.MP_XboxOne.Axis.DPAD_V, slot);

        return stickVector;
    }

    protected bool checkDPad(Vector2 stickValue)
    {
        bool isUsed = false;
        if (stickDirection == MPInputData.AxisDirections.Up)
        {
            if (stickValue.y > deadZone)
            {
                // Example with requiredPercentage 0.6: (0.3, 0.8) has magnitude about 0.854 and
                // limit about 0.513, so 0.8 passes Up; (0.8, 0.3) clears the 0.1 dead zone but 0.3
                // is below 0.513, so it fails.
                if (Mathf.Abs(stickValue.y) > requiredPercentage * stickValue.magnitude)
                {
                    isUsed = true;
                }
            }

        }
        else if (stickDirection == MPInputData.AxisDirections.Down)
        {
            if (stickValue.y < -deadZone)
            {
                if (Mathf.Abs(stickValue.y) > requiredPercentage * stickValue.magnitude)
                {
                    isUsed = true;
                }
            }
        }
        else if (stickDirection == MPInputData.AxisDirections.Left)
        {
            if (stickValue.x < -deadZone)
            {
                if (Mathf.Abs(stickValue.x) > requiredPercentage * stickValue.magnitude)
                {
                    isUsed = true;
                }
            }
        }
        else if (stickDirection == MPInputData.AxisDirections.Right)
        {
            if (stickValue.x > deadZone)
            {
                if (Mathf.Abs(stickValue.x) > requiredPercentage * stickValue.magnitude)
                {
                    isUsed = true;
                }
            }
        }
        return isUsed;
    }

}
