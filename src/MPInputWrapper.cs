using UnityEngine;

/// <summary>
/// The keyboard, mouse and pad buttons as the game reads them. While enableMouseInputs is off,
/// mouse buttons do not count.
/// </summary>
public class MPInputWrapper
{
	public static bool enableTouchInputs = true;
	public static bool enableMouseInputs = true;

	public static bool GetKey(KeyCode key)
	{
		return counts(key) && Input.GetKey(key);
	}

	public static bool GetKeyDown(KeyCode key)
	{
		return counts(key) && Input.GetKeyDown(key);
	}

	static bool counts(KeyCode key)
	{
		return enableMouseInputs || key < KeyCode.Mouse0 || key > KeyCode.Mouse6;
	}
}
