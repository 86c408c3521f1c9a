/*
 * Base for stick inputs: it turns a 2D stick vector into a yes/no test and a magnitude for one
 * configured direction. checkAxis needs the component along the direction to pass the dead zone
 * and to exceed requiredPercentage of the vector's length. getValue keeps only the part of that
 * axis pointing the chosen way and returns it as a non-negative number. IsStarting wraps whatever
 * IsUsed a subclass supplies with per-player edge detection.
 */
using UnityEngine;
using System.Collections.Generic;


public class MPStickInput :MPInput {

    public MPInputData.Sticks stick;
    public MPInputData.AxisDirections stickDirection;

    public float deadZone = 0.1f;
    public float requiredPercentage = 0.6f; //% of input held in the given direction
    /// <summary>
    /// Per-player held state from the previous IsStarting call; an absent key means not held.
    /// </summary>
    Dictionary<int, bool> hasStarted = new Dictionary<int, bool>();

    public override bool IsUsed(int player)
    {
        return checkAxis(Vector2.zero);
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
                isStarted = true;
            }
        }
        // Stores the current state directly, so holding the stick keeps IsStarting false until it
        // is released and pushed again.
        hasStarted[player] = inputUsed;

        return isStarted;
    }

    protected bool checkAxis(Vector2 stickValue)
    {
        bool isUsed = false;
        if (stickDirection == MPInputData.AxisDirections.Up)
        {
            if (stickValue.y > deadZone)
            {
                // With the default 0.6, (0.5, 0.5) has magnitude about 0.707 and limit about
                // 0.424, so a diagonal passes both Up and Right at once.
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

    protected float getValue(Vector2 stickValue)
    {
        float Value = 0;
        switch(stickDirection)
        {
            case MPInputData.AxisDirections.Up:
                Value =Mathf.Max( stickValue.y,0);
                break;
            case MPInputData.AxisDirections.Down:
                // Down and Left keep only the negative part; the final Abs turns y = -0.7 into
                // 0.7, while y = 0.3 gives 0.
                Value = Mathf.Min(stickValue.y, 0);
                break;
            case MPInputData.AxisDirections.Right:
                Value = Mathf.Max(stickValue.x, 0);
                break;
            case MPInputData.AxisDirections.Left:
                Value = Mathf.Min(stickValue.x, 0);
                break;
            default:
                // An unmatched direction is logged and leaves Value at 0, so the method returns 0.
                Debug.LogError("Unknown direction");
                break;         
        }
        return Mathf.Abs(Value);
    }

}
