/*
 * Sends a named message to a target that need not handle it; returns false for a missing target or
 * a null or empty name.
 */
using UnityEngine;

public class MPMessage
{
	public static bool SendMessageTo(string message, GameObject target)
	{
		if (target && message != null && message != string.Empty)
		{
			target.SendMessage(message, SendMessageOptions.DontRequireReceiver);
			return true;
		}
		return false;
	}
}
