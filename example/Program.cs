/*
 * Every object starts inactive through make, so components can be added and their fields set
 * without Awake or OnEnable running. The loop over the roots then activates them, and each root
 * wakes its own components before its active children. The frame loop advances time in 0.1 s steps
 * for 6 s. It prints a line only when popupRoot, the object handed to AchievementPopup, changes
 * its active state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The host's part: builds a title screen from the project's own components as a scene loads
// (components added to inactive objects, fields set, then the objects activated), presses keys
// over some frames and prints what the scene shows.
public static class Program
{
	/// <summary>
	/// The object is created inactive, so AddComponent on it wakes nothing yet; a null parent
	/// leaves it at the top level.
	/// </summary>
	static GameObject make(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}

	static void addKey(GameObject manager, string action, KeyCode key)
	{
		GameObject go = make(action, manager);
		go.AddComponent<MPInputKey>().key = key;
		// Activating the key object changes nothing yet, since its parent manager is still
		// inactive; it wakes together with the manager.
		go.SetActive(true);
	}

	public static void Main()
	{
		GameObject localizer = make("Localizer", null);
		localizer.AddComponent<Localizer>();
		localizer.AddComponent<TextManager>();

		GameObject title = make("Title", null);
		TextMesh titleText = title.AddComponent<TextMesh>();
		title.AddComponent<MPLocalizableText>().textId = "Txt_ChangeProfile";

		GameObject input = make("Input", null);
		input.AddComponent<MPInputManager>();
		addKey(input, "Next", KeyCode.DownArrow);
		addKey(input, "Prev", KeyCode.UpArrow);
		addKey(input, "Valid", KeyCode.Return);

		GameObject menu = make("Menu", null);
		ItemSelector selector = menu.AddComponent<ItemSelector>();
		selector.ActionNext = "Next";
		selector.ActionPrev = "Prev";
		selector.ActionValid = "Valid";
		selector.dependingScripts = new List<MonoBehaviour>();
		selector.itemHolders = new List<GameObject>();
		foreach (string item in new string[] { "Play", "Options", "Quit" })
		{
			GameObject go = make(item, menu);
			SelectableItem selectable = go.AddComponent<SelectableItem>();
			selectable.selectCallback = "Selected";
			selectable.unselectCallback = string.Empty;
			selectable.validCallback = "Validated";
			go.AddComponent<ItemPrinter>();
			// Each item is activated under the still inactive menu, so when the menu turns on, the
			// ItemSelector on it wakes first and then Play, Options and Quit, in that order.
			go.SetActive(true);
			selector.itemHolders.Add(go);
		}

		GameObject achievements = make("Achievements", null);
		achievements.AddComponent<MPAchievementManager>();
		GameObject popup = make("AchievementPopup", null);
		GameObject popupRoot = make("PopupRoot", popup);
		GameObject image = make("Image", popupRoot);
		Renderer imageRenderer = image.AddComponent<Renderer>();
		// Image is marked active, but popupRoot never is here, so the popup starts hidden and the
		// loop below sees it open only once popupRoot is switched on.
		image.SetActive(true);
		AchievementPopup achievementPopup = popup.AddComponent<AchievementPopup>();
		achievementPopup.popupRoot = popupRoot;
		achievementPopup.image = image.transform;
		achievementPopup.text = popupRoot.transform;
		GameObject trophy = make("Trophy", null);
		trophy.AddComponent<UnlockTrophyOnStart>();

		// The order of this array is the order in which Awake and OnEnable run across the roots,
		// localizer first and trophy last.
		foreach (GameObject root in new GameObject[] { localizer, title, input, menu, achievements, popup, trophy })
		{
			root.SetActive(true);
		}
		Console.WriteLine("> title text: " + titleText.text);

		// Down at 1 s and 2 s, Return at 3 s; the popup closes 3 s after it opens.
		bool popupShown = false;
		// Frame n ends at n × 0.1 s, so frames 10, 20 and 30 fall at 1, 2 and 3 s; the key is
		// released right after its frame, so each press is held for exactly one frame.
		for (int frame = 1; frame <= 60; frame++)
		{
			KeyCode key = frame == 10 || frame == 20 ? KeyCode.DownArrow : KeyCode.Return;
			if (frame % 10 == 0 && frame <= 30)
			{
				EngineHost.PressKey(key);
			}
			EngineHost.RunFrame(0.1f);
			EngineHost.ReleaseKey(key);
			if (popupRoot.activeSelf != popupShown)
			{
				popupShown = popupRoot.activeSelf;
				Texture shown = imageRenderer.sharedMaterial.mainTexture;
				Console.WriteLine(popupShown ? "> achievement popup open: " + shown.name + " (" + shown.width + "x" + shown.height + ")" : "> achievement popup closed");
			}
		}
	}
}
