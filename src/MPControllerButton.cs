/*
 * Maps an input to an Xbox One button for a player; the last GetButton argument picks held (false)
 * or just pressed (true).
 */
using UnityEngine;

public class MPControllerButton : MPInput {
    public MPInputData.MP_PS.Button PS_button;
    public MPInputData.MP_XboxOne.Button XBO_button;

    public override bool IsUsed(int player)
    {
        return MPInputData.MP_XboxOne.GetButton(XBO_button, player, false);
    }

    public override bool IsStarting(int player)
    {
        return MPInputData.MP_XboxOne.GetButton(XBO_button, player, true);
    }

}
