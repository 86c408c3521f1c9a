/*
 * Covers session and user handling. Game event senders pick up the session id that MPGameSession
 * renews on DesengageUser. A persona name change either reloads that user's profile on the title
 * screen or sends the menu back to MainMenu. Level22UserPicker shows the formatted name and a
 * localized title, and the name formatter applies an ASCII fallback and a length cap. The tests
 * switch users with SteamFriends.SetPersonaName and then Run a frame for the managers to react.
 */
using System;
using System.IO;
using Steamworks;
using UnityEngine;
using Xunit;

public class UserTests : SceneTest
{
	/// <summary>
	/// Derives from MPGameEventsSender only to expose its static _guid, the session id the senders
	/// carry.
	/// </summary>
	class SessionProbe : MPGameEventsSender
	{
		public static Guid Current
		{
			get { return _guid; }
		}
	}

	[Fact]
	public void SendersTakeTheNewSessionId()
	{
		GameObject go = Make("Events");
		go.AddComponent<Level22EventSender>();
		go.SetActive(true);
		Level22EventSender.SendPressStart();
		// Sending an event gives the senders a session id. After DesengageUser the session has a
		// new id and the senders hold that one.
		Assert.NotEqual(Guid.Empty, SessionProbe.Current);
		Guid old = MPGameSession.Instance.SessionId;
		MPGameSession.Instance.DesengageUser();
		Assert.NotEqual(old, MPGameSession.Instance.SessionId);
		Assert.Equal(MPGameSession.Instance.SessionId, SessionProbe.Current);
	}

	[Fact]
	public void UserChangeReloadsTheirOwnProfileOnTitleScreenElseGoesBackToMenu()
	{
		foreach (string user in new[] { "Alice", "Bruno" })
		{
			// Profiles are files named profile_ plus the user name plus .xml under
			// persistentDataPath; deleting them makes each run start without saves.
			File.Delete(Path.Combine(Application.persistentDataPath, "profile_" + user + ".xml"));
		}
		SteamFriends.SetPersonaName("Alice");
		StaticSave.ClearUserData();
		// Alice's profile marks level 1,1 finished and saves it, and it reads back later as W1_L1.
		StaticSave.GetCurrentProfile().OnFinishedLevel(1, 1);
		StaticSave.Save();
		Add<SteamManager>("SteamManager");
		GameObject title = Make("Cont_TitleScreen");
		title.AddComponent<MainMenuGUI>();
		GameObject options = Make("Options");
		options.AddComponent<OptionsGUI>();
		GameObject manager = Make("UserManager");
		manager.AddComponent<Level22UserManager>();
		GameObject gui = Make("GUI");
		Recorder r = gui.AddComponent<Recorder>();
		foreach (GameObject go in new GameObject[] { title, options, manager, gui })
		{
			go.SetActive(true);
		}
		NotificationCenter.DefaultCenter.AddObserver(r, "OnSetMenuState");
		NotificationCenter.DefaultCenter.AddObserver(r, "OnLoadScene");
		Run(Dt);
		Guid session = MPGameSession.Instance.SessionId;

		// On the title screen, switching to Bruno closes Options and loads his empty profile. His
		// toy 2,2 is saved, an empty name follows, and switching back to Alice restores her own
		// save. The session id is kept and no notification is sent.
		SteamFriends.SetPersonaName("Bruno");
		Run(Dt);
		Assert.False(options.activeSelf);
		Assert.Empty(StaticSave.GetCurrentProfile().finishedLevels);
		StaticSave.GetCurrentProfile().OnToyFound(2, 2);
		StaticSave.Save();
		SteamFriends.SetPersonaName(string.Empty);
		Run(Dt);
		SteamFriends.SetPersonaName("Alice");
		Run(Dt);
		Assert.Equal(new[] { "W1_L1" }, StaticSave.GetCurrentProfile().finishedLevels);
		Assert.Empty(StaticSave.GetCurrentProfile().toysFound);
		Assert.Equal(session, MPGameSession.Instance.SessionId);
		Assert.Empty(r.calls);

		title.SetActive(false);
		// Off the title screen, switching renews the session and posts OnSetMenuState with
		// MainMenu, then OnLoadScene with Menus, while still loading Bruno's save. An empty name
		// afterwards renews the session again, bringing the notification count to four.
		SteamFriends.SetPersonaName("Bruno");
		Run(Dt);
		Assert.NotEqual(session, MPGameSession.Instance.SessionId);
		Assert.Equal(new[] { "OnSetMenuState", "OnLoadScene" }, r.calls);
		Assert.Equal(new object[] { MenuScheduler.MenuState.MainMenu, "Menus" }, r.args);
		Assert.Equal(new[] { "W2_L2" }, StaticSave.GetCurrentProfile().toysFound);
		session = MPGameSession.Instance.SessionId;
		SteamFriends.SetPersonaName(string.Empty);
		Run(Dt);
		Assert.NotEqual(session, MPGameSession.Instance.SessionId);
		Assert.Equal(4, r.calls.Count);
	}

	[Fact]
	public void UserPickerShowsTheFormattedNameAndLocalizedTitle()
	{
		MPLocaleManager.instance.SetAvailableLanguages(MPLocaleManager.MPLanguageSet.MP_LANGSET_PEFIGS);
		MPLocaleManager.instance.SetLanguage(MPLocaleManager.MPLanguage.MP_LANG_IT);
		tk2dTextMesh name = Add<tk2dTextMesh>("Name");
		tk2dTextMesh title = Add<tk2dTextMesh>("Title");
		GameObject go = Make("Picker");
		go.AddComponent<TextManager>();
		Level22UserPicker picker = go.AddComponent<Level22UserPicker>();
		picker.userName = name.gameObject;
		picker.userPicker = title.gameObject;
		go.SetActive(true);
		SteamFriends.SetPersonaName("Zoë Martin");
		Run(Dt);
		// After a frame, the name shows the formatted persona name and the title shows the Italian
		// string.
		Assert.Equal("Zo§ Martin", name.text);
		Assert.Equal("Cambia profilo", title.text);
		SteamFriends.SetPersonaName("Bob");
		Run(Dt);
		Assert.Equal("Bob", name.text);
		// FireUserLoggedOut sets the name to "-" at once, and the next frame shows the current
		// persona again. Once the picker is destroyed, the event no longer changes the text.
		MPAppEvents.FireUserLoggedOut();
		Assert.Equal("-", name.text);
		Run(Dt);
		Assert.Equal("Bob", name.text);
		UnityEngine.Object.Destroy(go);
		Run(Dt);
		MPAppEvents.FireUserLoggedOut();
		Assert.Equal("Bob", name.text);
	}

	[Fact]
	public void UserNameFormatterCleansAndCuts()
	{
		// UserName is re-read after each setting change. MaxLen 5 cuts to five characters, and
		// with the cleaner on, the non-ASCII character becomes the fallback. MaxLen 0 leaves the
		// name uncut, and a name shorter than the cap stays whole.
		MPGameSession.UserNameFormater.ASCIIFallback = '§';
		MPGameSession.UserNameFormater.MaxLen = 5;
		MPGameSession.UserNameFormater.ASCIICleanerEnabled = false;
		SteamFriends.SetPersonaName("Zoë Martin");
		Assert.Equal("Zoë M", MPGameSession.Instance.UserName);
		MPGameSession.UserNameFormater.ASCIICleanerEnabled = true;
		Assert.Equal("Zo§ M", MPGameSession.Instance.UserName);
		MPGameSession.UserNameFormater.MaxLen = 0;
		Assert.Equal("Zo§ Martin", MPGameSession.Instance.UserName);
		SteamFriends.SetPersonaName("Al");
		Assert.Equal("Al", MPGameSession.Instance.UserName);
	}
}
