/*
 * Static hooks for game events. Each one writes a log line naming the event and then calls the
 * inherited checkGuid, in that order.
 */
using UnityEngine;

public class Level22EventSender : MPGameEventsSender
{

    public static void SendFindStatue(int StatueID, int TotalCollected)
    {
        Debug.Log("[MPGameEventsSender] Statue Found event");

        // The call goes through this subclass name, but checkGuid is not declared here, so it
        // resolves to the static member inherited from MPGameEventsSender.
        Level22EventSender.checkGuid();
    }

    public static void SendGameFinished()
    {
        Debug.Log("[MPGameEventsSender] Game Finished event");

        Level22EventSender.checkGuid();
    }

    public static void SendItemFound()
    {
        Debug.Log("[MPGameEventsSender] Item Found");

        Level22EventSender.checkGuid();
    }

    public static void SendPuzzleFound(int World, int WorldPiecesFound, int TotalPiecesFound)
    {
        Debug.Log("[MPGameEventsSender] Puzzle Found event");

        Level22EventSender.checkGuid();
    }

    public static void SendPressStart()
    {
        Debug.Log("[MPGameEventsSender] Press Start event");

        Level22EventSender.checkGuid();
    }

}
