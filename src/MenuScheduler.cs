/// <summary>
/// The menu screens' states.
/// </summary>
public class MenuScheduler
{
	public enum MenuState
	{
		MainMenu
	}
}
