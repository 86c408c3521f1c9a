using UnityEngine;

/// <summary>
/// The title screen.
/// </summary>
public class MainMenuGUI : MonoBehaviour
{
	/// <summary>
	/// With fromSave, the profile held in memory is dropped and read again from the save.
	/// </summary>
	public void ReloadProfile(bool fromSave)
	{
		if (fromSave)
		{
			StaticSave.ClearUserData();
		}
		StaticSave.GetCurrentProfile();
	}

	/// <summary>
	/// True while no user is signed in.
	/// </summary>
	public bool WaitingForUser()
	{
		return MPGameSession.Instance.UserName == string.Empty;
	}
}
