/*
 * Survives scene loads and reacts to user events. A user change reloads the profile if the title
 * menu is active, or else returns to the menu. A logout clears user data and stays put if the menu
 * is waiting for a user.
 */
using UnityEngine;
using System.Collections;

public class Level22UserManager : MonoBehaviour
{
	public GameObject MainMenu;
    // Use this for initialization
    void Start()
    {
		// Kept across scene loads so that the handlers subscribed below keep reacting.
		DontDestroyOnLoad(gameObject);
       	
		Debug.Log("[Level22UserManager] Start");
		MPAppEvents.OnUserLoggedOut += LoggedOut;
		MPAppEvents.OnUserChanged += ChangeUser;
		
		if(MainMenu == null)
		{
			// Fallback lookup by name. The handlers below use MainMenu directly, so it must be
			// found.
			MainMenu = GameObject.Find("Cont_TitleScreen");
		}
    }
	
	public void ChangeUser()
	{
		Debug.Log("[Level22UserManager] ChangeUser");
		if(MainMenu.activeInHierarchy)
		{
			OptionsGUI op = FindObjectOfType<OptionsGUI>();
			if(op)
				op.Reset();
			
			Debug.Log("Update & reload");
			MainMenu.GetComponent<MainMenuGUI>().ReloadProfile(true);
		}
		else
		{
			BackToMenu();
		}		
	}
	
	public void LoggedOut()
	{
		Debug.Log("[Level22UserManager] LoggedOut");
		if(MainMenu.activeInHierarchy)
		{
			if(MainMenu.GetComponent<MainMenuGUI>().WaitingForUser())
			{
				StaticSave.ClearUserData();
				
				Debug.Log("Continue to wait for engagement...");
				return ;
			}
		}
			BackToMenu();
	}
	
	public void BackToMenu()
	{
		Debug.Log("[Level22UserManager] BackToMenu");

		MPGameSession.Instance.DesengageUser();
		
		StaticSave.ClearUserData();
		
		if(GameObject.Find("GUI") != null)
		{
			// The same table is posted twice. The scene key is added only after the first post.
			Hashtable ht = new Hashtable();
			ht.Add("state",MenuScheduler.MenuState.MainMenu);
			NotificationCenter.DefaultCenter.PostNotification(this, "OnSetMenuState", ht);
			ht.Add("scene","Menus");
			NotificationCenter.DefaultCenter.PostNotification(this, "OnLoadScene", ht);
		}
	}
}
