using UnityEngine;

/// <summary>
/// Placed once in a scene. Each action is a child object named after it, holding that action's
/// MPInput components. An unknown action, or no manager, counts as not used.
/// </summary>
public class MPInputManager : MonoBehaviour
{
	private static MPInputManager s_instance = null;

	void Awake()
	{
		s_instance = this;
	}

	public static bool IsUsed(string action, int player)
	{
		bool used = false;
		foreach (MPInput input in getInputs(action))
		{
			used |= input.IsUsed(player);
		}
		return used;
	}

	/// <summary>
	/// Every input of the action is asked, so each keeps its edge state.
	/// </summary>
	public static bool IsStarting(string action, int player)
	{
		bool starting = false;
		foreach (MPInput input in getInputs(action))
		{
			starting |= input.IsStarting(player);
		}
		return starting;
	}

	private static MPInput[] getInputs(string action)
	{
		Transform child = s_instance == null ? null : s_instance.transform.Find(action);
		return child == null ? new MPInput[0] : child.GetComponents<MPInput>();
	}
}
