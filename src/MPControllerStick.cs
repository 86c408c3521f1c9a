/*
 * Reads the configured stick from every controller slot assigned to a player and keeps the vector
 * with the largest length, so the most deflected controller decides. IsUsed and GetInputValue pass
 * that vector to the direction test and value extraction inherited from MPStickInput. IsStarting
 * reuses the base edge detection, which calls this class's IsUsed.
 */
using UnityEngine;
using System.Collections.Generic;

public class MPControllerStick : MPStickInput {

    public override bool IsUsed(int player)
    {

        if (checkAxis(getMaxStickValue(stick, player)))
        {
            return true;
        }
        return false;    
    }

    public override bool IsStarting(int player)
    {
        return base.IsStarting(player);
    }

    public override float GetInputValue(int player)
    {
        return getValue(getMaxStickValue(stick, player));
    }

    Vector2 getMaxStickValue(MPInputData.Sticks genericStick, int player)
    {
        List<uint> controllerSlots = MPInputData.CommonInput.GetControllersForPlayer(player);
        Vector2 outputStickVector = Vector2.zero;

        for (int i = 0; i < controllerSlots.Count; i++)
        {
            Vector2 slotStickVector = getStickValue(stick, (int)controllerSlots[i]);
            // The strict comparison keeps the earlier slot on ties; with no slots the zero vector
            // is returned, which fails every direction test with the default dead zone.
            if (slotStickVector.sqrMagnitude > outputStickVector.sqrMagnitude)
            {
                outputStickVector = slotStickVector;
            }
        }

        return outputStickVector;
    }

    Vector2 getStickValue(MPInputData.Sticks genericStick, int slot)
    {
        Vector2 stickVector = Vector2.zero;

        switch (genericStick)
        { 
            case (MPInputData.Sticks.LeftStick):
                stickVector.x = MPInputData.MP_XboxOne.GetAxisValue(MPInputData.MP_XboxOne.Axis.LS_H, slot);
                stickVector.y = MPInputData.MP_XboxOne.GetAxisValue(MPInputData.MP_XboxOne.Axis.LS_V, slot);
                break;
            case (MPInputData.Sticks.RightStick):
                break;
        }

        return stickVector;
    }
}
