/*
 * MPAppEvents must raise each of its static events from the matching Fire call. Pause components
 * must turn system menus, suspension and pad loss into OnOpenPS and OnClosePS notifications, and
 * connection and battery controllers must react to their event sources. Notifications are observed
 * through a Recorder registered with NotificationCenter.DefaultCenter, whose calls and args lists
 * hold each notification name and argument in arrival order. Simulated joysticks and frames come
 * from EngineHost and Run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EventTests : SceneTest
{
	/// <summary>
	/// Registers one Recorder for every given notification name.
	/// </summary>
	static Recorder observer(params string[] names)
	{
		Recorder r = Add<Recorder>("Observer");
		foreach (string name in names)
		{
			NotificationCenter.DefaultCenter.AddObserver(r, name);
		}
		return r;
	}

	[Fact]
	public void EachFireReachesItsSubscribers()
	{
		List<string> fired = new List<string>();
		// Every public event is subscribed with a parameterless Action; AddEventHandler throws if
		// an event has another delegate type, so all of them must be plain Action events.
		foreach (EventInfo e in typeof(MPAppEvents).GetEvents())
		{
			string name = e.Name;
			e.AddEventHandler(null, (Action)(() => fired.Add(name)));
		}
		MPAppEvents.FireHardwareMenu(true);
		MPAppEvents.FireHardwareMenu(false);
		MPAppEvents.FireMainControllerDisconnected();
		MPAppEvents.FireMainControllerReconnected();
		MPAppEvents.FirePauseGame();
		MPAppEvents.FireResumeGame();
		MPAppEvents.FireSaveDataReady();
		MPAppEvents.FireAchievementsReady();
		MPAppEvents.FireUserLoggedOut();
		MPAppEvents.FireUserLoggedIn(1);
		MPAppEvents.FireUserChanged(1, 2);
		MPAppEvents.FireNewGameSession();
		MPAppEvents.FireSuspending();
		MPAppEvents.FireResuming();
		// FireHardwareMenu(true) and FireHardwareMenu(false) map to the opened and closed events,
		// and the list order matches the order of the Fire calls.
		Assert.Equal(new[] { "OnHardwareMenuOpened", "OnHardwareMenuClosed", "OnMainControllerDisconnected",
			"OnMainControllerReconnected", "OnPauseGame", "OnResumeGame", "OnSaveDataReady", "OnAchievementsReady",
			"OnUserLoggedOut", "OnUserLoggedIn", "OnUserChanged", "OnNewGameSession", "OnSuspending", "OnResuming" }, fired);
	}

	[Fact]
	public void SystemMenuSuspendAndPadLossPostPauseNotifications()
	{
		Recorder r = observer("OnOpenPS", "OnClosePS");
		GameObject go = Make("Pause");
		go.AddComponent<PauseOnConsoleButton>();
		go.AddComponent<PauseOnCtrlDisconnection>();
		go.SetActive(true);
		MPAppEvents.FireHardwareMenu(true);
		MPAppEvents.FireHardwareMenu(false);
		MPAppEvents.FireSuspending();
		MPAppEvents.FireMainControllerDisconnected();
		MPAppEvents.FireMainControllerReconnected();
		// Suspending and losing the pad both post OnOpenPS, as opening the system menu does; only
		// closing the menu and reconnecting post OnClosePS.
		Assert.Equal(new[] { "OnOpenPS", "OnClosePS", "OnOpenPS", "OnOpenPS", "OnClosePS" }, r.calls);
		// The first notification's sender is the PauseOnConsoleButton component, not the
		// GameObject.
		Assert.Same(go.GetComponent<PauseOnConsoleButton>(), ((Notification)r.args[0]).sender);

		// Once destroyed, the object is no longer called.
		UnityEngine.Object.Destroy(go);
		// Destroy is queued until the end of a frame, so a frame must run before the later fires.
		Run(Dt);
		MPAppEvents.FireHardwareMenu(true);
		MPAppEvents.FireMainControllerDisconnected();
		Assert.Equal(5, r.calls.Count);
	}

	static int copies(string name)
	{
		int count = 0;
		// Each active object has exactly one Transform, so counting transforms by name counts
		// active objects; inactive ones are not found.
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			count += t.name == name ? 1 : 0;
		}
		return count;
	}

	[Fact]
	public void PadLossShowsOnePopupAndRaisesItsChannel()
	{
		EngineHost.SetJoysticks("Pad");
		Recorder r = observer("OnOpenPS", "OnClosePS");
		GameObject popup = Make("Popup");
		GameObject go = Make("Controller");
		PSCtrlConnectionEvent pad = go.AddComponent<PSCtrlConnectionEvent>();
		ConnectionEventController controller = go.AddComponent<ConnectionEventController>();
		controller.connectionEvents = new GenericConnectionEvent[] { pad };
		controller.genericPopup = popup;
		ChannelsConnectionEvent channels = go.AddComponent<ChannelsConnectionEvent>();
		channels.channelEvents = new GenericConnectionEvent[] { pad };
		go.AddComponent<PauseOnCtrlDisconnection>();
		List<uint> lost = new List<uint>();
		channels.OnControllerDisconnected += (source, channel) => lost.Add(channel);
		go.SetActive(true);
		// With one pad connected, a second of frames shows no popup.
		Run(1f);
		Assert.Equal(0, copies("Popup(Clone)"));

		EngineHost.SetJoysticks("");
		// Unplugging gives one popup clone, reports channel 0 through the channels component and
		// posts OnOpenPS once, though several components watch the same pad.
		Run(1f);
		Assert.Equal(1, copies("Popup(Clone)"));
		Assert.Equal(new uint[] { 0 }, lost);
		Assert.Equal(new[] { "OnOpenPS" }, r.calls);

		EngineHost.SetJoysticks("Pad");
		// Reconnecting removes the clone and posts OnClosePS.
		Run(1f);
		Assert.Equal(0, copies("Popup(Clone)"));
		Assert.Equal(new[] { "OnOpenPS", "OnClosePS" }, r.calls);

		// A simulated disconnect on the pad repeats the popup and the channel report while the pad
		// stays plugged in.
		pad.simulDisco = true;
		Run(1f);
		Assert.Equal(1, copies("Popup(Clone)"));
		Assert.Equal(new uint[] { 0, 0 }, lost);
	}

	/// <summary>
	/// This subclass sets the protected level field and raises the change directly, without real
	/// hardware.
	/// </summary>
	class Battery : GenericBatteryEvent
	{
		public void Change(MPBatteryLevel level)
		{
			mBatteryLevel = level;
			BatteryLevelChange();
		}
	}

	[Fact]
	public void BatteryLevelChangeReachesTheController()
	{
		GameObject go = Make("Battery");
		Battery battery = go.AddComponent<Battery>();
		BatteryEventController controller = go.AddComponent<BatteryEventController>();
		controller.batteryEvents = new GenericBatteryEvent[] { battery };
		go.SetActive(true);
		// A field-like event keeps its handlers in a private field of the same name, which is null
		// when none are attached.
		FieldInfo handlers = typeof(GenericBatteryEvent).GetField("OnBatteryLevelChanged", BindingFlags.Instance | BindingFlags.NonPublic);
		Assert.NotNull(handlers.GetValue(battery));
		battery.Change(MPBatteryLevel.MP_BATTERY_LOW);
		// Disabling the controller must detach its handler through OnDisable for the field to
		// return to null.
		controller.enabled = false;
		Assert.Null(handlers.GetValue(battery));
	}
}
