/*
 * Key input that asks MPInputWrapper whether a KeyCode is held or has just been pressed;
 * checkPlayer accepts every player, so any player index matches.
 */
using UnityEngine;

public class MPInputKey :MPInput {

    public KeyCode key;

    public override bool IsUsed(int player)
    {
        if (MPInputWrapper.GetKey(key))
        {
            return checkPlayer(player);
        }
        return false;
    }

    bool checkPlayer(int player)
    {
        return true;
    }

    public override bool IsStarting(int player)
    {
        if (MPInputWrapper.GetKeyDown(key))
        {
            return checkPlayer(player);
        }
        return false;
    }

}
