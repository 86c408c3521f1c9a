using UnityEngine;

/// <summary>
/// Base of every input component; an action's MPInputManager child holds them. By default an
/// input is not used, not starting, and has no value.
/// </summary>
public class MPInput : MonoBehaviour
{
	public virtual bool IsUsed(int player)
	{
		return false;
	}

	public virtual bool IsStarting(int player)
	{
		return false;
	}

	public virtual float GetInputValue(int player)
	{
		return 0f;
	}
}
