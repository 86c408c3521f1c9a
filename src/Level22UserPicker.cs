/*
 * Shows the current session user name in every tk2dTextMesh under userName, and a localized title
 * in those under userPicker. The name is refreshed on user change, login and logout events, on
 * every frame when the first mesh differs, and every two seconds from a coroutine. Start sets up
 * the user name formatter and subscribes to the events, and OnDestroy unsubscribes.
 */
using UnityEngine;
using System.Collections;

public class Level22UserPicker : MonoBehaviour 
{
	public GameObject userName, userPicker;

	// Use this for initialization
	void Start () 
	{
		MPGameSession.UserNameFormater.ASCIICleanerEnabled = true;
		MPGameSession.UserNameFormater.ASCIIFallback = '§';
		MPGameSession.UserNameFormater.MaxLen = 20;
		MPAppEvents.OnUserChanged += OnUserChanged;
		MPAppEvents.OnUserLoggedOut += OnUserLoggedOut;
		MPAppEvents.OnUserLoggedIn += OnSignInComplete;
		ChangeUserName(MPGameSession.Instance.UserName);
		
		TextManager tm = (TextManager)FindObjectOfType(typeof(TextManager));
		// A TextManager must exist in the scene, because FindObjectOfType returns null when none
		// is found.
		ChangeTitle(tm.GetMenusText("Txt_ChangeProfile"));
		StartCoroutine(coUpdateName());
	}
	
	void OnDestroy()
	{
		MPAppEvents.OnUserChanged -= OnUserChanged;
		MPAppEvents.OnUserLoggedOut -= OnUserLoggedOut;
		MPAppEvents.OnUserLoggedIn -= OnSignInComplete;
	}
	
	private void OnUserChanged()
	{
		Debug.Log("[Level22UserPicker] OnUserChanged !");
		ChangeUserName(MPGameSession.Instance.UserName);
	}
	
	private void OnUserLoggedOut()
	{
		Debug.Log("[Level22UserPicker] OnUserLoggedOut !");
		// A dash is shown on logout. On the next frame, Update replaces it whenever the session
		// name differs from a dash.
		ChangeUserName("-");
	}
	
	private void OnSignInComplete()
	{
		Debug.Log("[Level22UserPicker] OnSignInComplete !");
		ChangeUserName(MPGameSession.Instance.UserName);
	}
	
	private void ChangeUserName(string usrname)
	{		
		tk2dTextMesh[] textMeshes = userName.GetComponentsInChildren<tk2dTextMesh>();
		foreach(tk2dTextMesh textMesh in textMeshes)
		{
			textMesh.text = usrname;
			textMesh.Commit();
		}
	}
	
	private void ChangeTitle(string title)
	{		
		tk2dTextMesh[] textMeshes = userPicker.GetComponentsInChildren<tk2dTextMesh>();
		foreach(tk2dTextMesh textMesh in textMeshes)
		{
			textMesh.text = title;
			textMesh.Commit();
		}
	}
	
	void Update()
	{
		// This compares the first mesh under userName. It throws if userName has no tk2dTextMesh.
		if(userName.GetComponentsInChildren<tk2dTextMesh>()[0].text != MPGameSession.Instance.UserName)
		{
			ChangeUserName(MPGameSession.Instance.UserName);
		}
	}
	
	private IEnumerator coUpdateName()
	{
		while(true)
		{
			ChangeUserName(MPGameSession.Instance.UserName);
			// The loop runs as long as this object stays active, since Unity stops coroutines when
			// the object is deactivated or destroyed.
			yield return new WaitForSeconds(2.0f);
		}
	}
}
