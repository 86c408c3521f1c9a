using UnityEngine;

/// <summary>
/// The options screen.
/// </summary>
public class OptionsGUI : MonoBehaviour
{
	/// <summary>
	/// Closes the screen.
	/// </summary>
	public void Reset()
	{
		gameObject.SetActive(false);
	}
}
