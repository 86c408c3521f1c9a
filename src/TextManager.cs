using UnityEngine;

/// <summary>
/// Serves the menu texts in the current language.
/// </summary>
public class TextManager : MonoBehaviour
{
	public string GetMenusText(string key)
	{
		return MPLocaleManager.instance.GetString(key);
	}
}
