/*
 * Each test builds its objects with Make, activates them and advances simulated time with Run.
 * Announcements, popup changes and queued platform callbacks are therefore checked only after the
 * frames that process them. The tests cover the achievement manager's start-up and unlock
 * announcements, the popup's queue of unlocks, a two-key cheat that fills and saves the profile,
 * and the overlay event raised from a queued callback.
 */
using System.Collections.Generic;
using System.IO;
using Steamworks;
using UnityEngine;
using Xunit;

public class AchievementTests : SceneTest
{
	/// <summary>
	/// Ids delivered through the static unlock event, in the order they arrive.
	/// </summary>
	List<string> unlocked = new List<string>();

	void announce(string id)
	{
		unlocked.Add(id);
	}

	static GameObject achievements()
	{
		GameObject go = Make("Achievements");
		go.AddComponent<MPAchievementManager>();
		go.SetActive(true);
		return go;
	}

	[Fact]
	public void ManagerStartsOnSteamAndAnnouncesOnlyThisAppsUnlocks()
	{
		int ready = 0;
		MPAppEvents.OnAchievementsReady += () => ready++;
		MPAchievementManager.achievementUnlockedEvent += announce;
		GameObject go = achievements();
		// The manager goes through OnDisable and OnEnable again while the trophy is added
		// inactive; ready is still expected to be 1, so re-enabling must not signal readiness
		// twice.
		go.SetActive(false);
		go.AddComponent<UnlockTrophyOnStart>();
		go.SetActive(true);
		Run(Dt);
		Assert.Equal(1, ready);
		Assert.True(MPAchievementManager.IsUnlocked("Level_22"));
		Assert.False(MPAchievementManager.IsUnlocked("Secret_W1"));
		// The unlock is visible right after the first frame, but the announcement arrives only
		// after a second one.
		Run(Dt);
		Assert.Equal(new[] { "Level_22" }, unlocked);

		// A callback for another game id, a callback for this app carrying a maximum progress, and
		// a repeat unlock of Level_22 must each leave the announcement list unchanged.
		SteamAPI.QueueCallback(new UserAchievementStored_t { m_nGameID = 1, m_rgchAchievementName = "Other" });
		SteamAPI.QueueCallback(new UserAchievementStored_t { m_nGameID = (ulong)new CGameID(SteamUtils.GetAppID()), m_rgchAchievementName = "Half", m_nMaxProgress = 2 });
		MPAchievementManager.Unlock("Level_22");
		Run(Dt);
		// The event is static, so the handler is removed before other tests run.
		MPAchievementManager.achievementUnlockedEvent -= announce;
		Assert.Equal(new[] { "Level_22" }, unlocked);
	}

	[Fact]
	public void PopupShowsEachUnlockForThreeSecondsInTurn()
	{
		achievements();
		GameObject popup = Make("Popup");
		GameObject root = Make("Root", popup);
		GameObject image = Make("Image", root);
		Renderer renderer = image.AddComponent<Renderer>();
		image.SetActive(true);
		AchievementPopup ap = popup.AddComponent<AchievementPopup>();
		ap.popupRoot = root;
		ap.image = image.transform;
		ap.text = root.transform;
		popup.SetActive(true);
		Run(Dt);
		// Two unlocks in one frame are queued and shown one after the other.
		MPAchievementManager.Unlock("Toy_W1_L1");
		MPAchievementManager.Unlock("Secret_W2");
		Run(Dt);
		Assert.True(root.activeSelf);
		Assert.Equal("Toy_W1_L1", renderer.sharedMaterial.mainTexture.name);
		Assert.Equal(480, renderer.sharedMaterial.mainTexture.width);
		// At about 3 s per entry, the first is still shown 2.75 s later, the second replaces it
		// within the next 0.5 s, and the popup closes after roughly another 3 s.
		Run(2.75f);
		Assert.Equal("Toy_W1_L1", renderer.sharedMaterial.mainTexture.name);
		Run(0.5f);
		Assert.True(root.activeSelf);
		Assert.Equal("Secret_W2", renderer.sharedMaterial.mainTexture.name);
		Run(2.5f);
		Assert.True(root.activeSelf);
		Run(0.5f);
		Assert.False(root.activeSelf);
	}

	[Fact]
	public void CheatRecordsEverythingUnlocksAndSaves()
	{
		File.Delete(Path.Combine(Application.persistentDataPath, "profile_Player.xml"));
		StaticSave.ClearUserData();
		achievements();
		GameObject manager = Make("Input");
		manager.AddComponent<MPInputManager>();
		KeyAction(manager, "WorldLeft", KeyCode.LeftArrow);
		KeyAction(manager, "WorldRight", KeyCode.RightArrow);
		manager.AddComponent<CheatsMgr>();
		manager.SetActive(true);
		// Right alone, and then Left newly pressed under a held Right, both leave the profile
		// empty; only Right starting again while Left is held sets off the cheat.
		EngineHost.PressKey(KeyCode.RightArrow);
		Run(Dt);
		Assert.Empty(StaticSave.GetCurrentProfile().finishedLevels);
		EngineHost.PressKey(KeyCode.LeftArrow);
		Run(Dt);
		Assert.Empty(StaticSave.GetCurrentProfile().finishedLevels);
		EngineHost.ReleaseKey(KeyCode.RightArrow);
		EngineHost.PressKey(KeyCode.RightArrow);
		Run(Dt);

		// Dropping the cached user data makes the next lookup rebuild the profile from what was
		// saved.
		StaticSave.ClearUserData();
		SaveProfile profile = StaticSave.GetCurrentProfile();
		// The 20 finished levels include W4_L5, while toys and secrets number 16 each; W1_L5 has
		// no toy, matching the absent Toy_W1_L5 achievement.
		Assert.Equal(20, profile.finishedLevels.Count);
		Assert.Contains("W4_L5", profile.finishedLevels);
		Assert.Equal(16, profile.toysFound.Count);
		Assert.Equal(16, profile.secretsFound.Count);
		Assert.DoesNotContain("W1_L5", profile.toysFound);
		Assert.True(MPAchievementManager.IsUnlocked("Toy_W4_L4"));
		Assert.True(MPAchievementManager.IsUnlocked("Secret_W4"));
		Assert.False(MPAchievementManager.IsUnlocked("Toy_W1_L5"));
	}

	[Fact]
	public void OverlayOpeningFiresTheHardwareMenuEvent()
	{
		int opened = 0;
		MPAppEvents.OnHardwareMenuOpened += () => opened++;
		GameObject go = Make("LiveCycle");
		go.AddComponent<SteamLiveCycleEvent>();
		go.SetActive(true);
		// A frame runs first so the component is live; queued callbacks are delivered during the
		// next Run, and only an active overlay (m_bActive 1) raises the event.
		Run(Dt);
		SteamAPI.QueueCallback(new GameOverlayActivated_t { m_bActive = 0 });
		Run(Dt);
		Assert.Equal(0, opened);
		SteamAPI.QueueCallback(new GameOverlayActivated_t { m_bActive = 1 });
		Run(Dt);
		Assert.Equal(1, opened);
	}
}
