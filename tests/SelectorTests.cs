/*
 * Tests the keyboard-driven selectors. inputs binds action names to the arrow keys and Return on
 * an MPInputManager, and tap holds a key for a given time before releasing it. ItemSelector is
 * checked for select and unselect messages, the repeat delay while a key is held, staying at the
 * last item, and validation with sound and callbacks. It is also checked for what disabling does
 * to the cursor and to its dependingScripts. MatrixItemSelector is built as a column or a row
 * around a FakeSelectableItem cell, and HoverSelector turns selection messages into OnHover calls.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SelectorTests : SceneTest
{
	static void inputs()
	{
		GameObject manager = Make("Input");
		manager.AddComponent<MPInputManager>();
		KeyAction(manager, "Next", KeyCode.DownArrow);
		KeyAction(manager, "Prev", KeyCode.UpArrow);
		KeyAction(manager, "Right", KeyCode.RightArrow);
		KeyAction(manager, "Left", KeyCode.LeftArrow);
		KeyAction(manager, "Valid", KeyCode.Return);
		manager.SetActive(true);
	}

	/// <summary>
	/// Holds the key for the given time, Dt by default, then releases it, so a default tap spans
	/// one frame.
	/// </summary>
	static void tap(KeyCode key, float seconds = Dt)
	{
		EngineHost.PressKey(key);
		Run(seconds);
		EngineHost.ReleaseKey(key);
	}

	[Fact]
	public void ItemSelectorMovesPausesClampsValidatesAndResets()
	{
		inputs();
		Recorder callbacks = Add<Recorder>("Callbacks", null);
		GameObject menu = Make("Menu");
		ItemSelector selector = menu.AddComponent<ItemSelector>();
		AudioSource audio = menu.AddComponent<AudioSource>();
		selector.validSound = new AudioClip();
		selector.ActionNext = "Next";
		selector.ActionPrev = "Prev";
		selector.ActionValid = "Valid";
		// An empty slot is skipped.
		selector.dependingScripts = new List<MonoBehaviour> { null, callbacks };
		selector.itemHolders = new List<GameObject>();
		List<Recorder> items = new List<Recorder>();
		foreach (string name in new string[] { "A", "B", "C" })
		{
			Recorder r = Add<Recorder>(name, menu);
			SelectableItem s = r.gameObject.AddComponent<SelectableItem>();
			s.selectCallback = "Ping";
			s.unselectCallback = string.Empty;
			s.validCallback = "Ping";
			s.selectCBTarget = s.validCBTarget = callbacks.gameObject;
			selector.itemHolders.Add(r.gameObject);
			items.Add(r);
		}
		menu.SetActive(true);
		// Activation selects startItem, index 0 by default, and sends OnSelect to it.
		Assert.Equal(new[] { "OnSelect" }, items[0].calls);
		Run(0.625f);

		EngineHost.PressKey(KeyCode.DownArrow);
		Run(Dt);
		// Holding Down moves one step at once, and no further step happens in the next 0.5 s. By
		// two seconds of holding, the cursor has repeated to C and stays there.
		Assert.Equal(new[] { "OnSelect", "OnUnselect" }, items[0].calls);
		Assert.Same(items[1].gameObject, selector.getCurrentItem());
		Run(0.5f);
		Assert.Same(items[1].gameObject, selector.getCurrentItem());
		Run(1.5f);
		Assert.Same(items[2].gameObject, selector.getCurrentItem());
		Assert.Equal(new[] { "OnSelect" }, items[2].calls);

		// Prev wins when both are held.
		EngineHost.ReleaseKey(KeyCode.DownArrow);
		Run(0.625f);
		EngineHost.PressKey(KeyCode.DownArrow);
		tap(KeyCode.UpArrow);
		EngineHost.ReleaseKey(KeyCode.DownArrow);
		Assert.Same(items[1].gameObject, selector.getCurrentItem());

		Assert.False(audio.isPlaying);
		// Holding Return for 0.5 s validates once. The item gets a single OnValid as its last
		// message, the callbacks target receives the SelectableItem through validCallback, and
		// validSound starts playing.
		tap(KeyCode.Return, 0.5f);
		Assert.Single(items[1].calls.FindAll(call => call == "OnValid"));
		Assert.Equal("OnValid", items[1].calls[items[1].calls.Count - 1]);
		Assert.Same(items[1].GetComponent<SelectableItem>(), callbacks.args[callbacks.args.Count - 1]);
		Assert.True(audio.isPlaying);

		// Disabling unselects the current item and disables every dependingScripts entry, skipping
		// the null slot. Re-enabling puts the cursor back on startItem and enables the scripts
		// again, and DisableSelector disables them too.
		selector.enabled = false;
		Assert.Equal("OnUnselect", items[1].calls[items[1].calls.Count - 1]);
		Assert.False(callbacks.enabled);
		selector.enabled = true;
		Assert.Same(items[0].gameObject, selector.getCurrentItem());
		Assert.True(callbacks.enabled);
		selector.DisableSelector();
		Assert.False(callbacks.enabled);

		// Kept across disables, the cursor still starts at startItem.
		GameObject other = Make("Other");
		ItemSelector kept = other.AddComponent<ItemSelector>();
		kept.unselectOnDisable = false;
		kept.startItem = 2;
		kept.dependingScripts = new List<MonoBehaviour>();
		kept.itemHolders = selector.itemHolders;
		// kept shares the first selector's item list. items[0].calls is cleared so the empty check
		// proves that no select message reached A.
		items[0].calls.Clear();
		other.SetActive(true);
		Run(Dt);
		Assert.Empty(items[0].calls);
		Assert.Same(items[2].gameObject, kept.getCurrentItem());
	}

	/// <summary>
	/// Builds a three-cell grid whose middle cell is a FakeSelectableItem holding the selector and
	/// a message name for each direction. It activates the grid and waits before returning it, with
	/// the outer cells' Recorders as out values.
	/// </summary>
	MatrixItemSelector matrix(out Recorder a, out Recorder c, bool row)
	{
		inputs();
		GameObject grid = Make("Grid");
		MatrixItemSelector selector = grid.AddComponent<MatrixItemSelector>();
		selector.ActionDown = "Next";
		selector.ActionUp = "Prev";
		selector.ActionRight = "Right";
		selector.ActionLeft = "Left";
		selector.ActionValid = "Valid";
		selector.dependingScripts = new List<MonoBehaviour>();
		GameObject fakeObject = Make("Fake", grid);
		FakeSelectableItem fake = fakeObject.AddComponent<FakeSelectableItem>();
		fake.selector = selector;
		fake.nextYMsg = "OnNextY";
		fake.prevYMsg = "OnPrevY";
		fake.nextXMsg = "OnNextX";
		fake.prevXMsg = "OnPrevX";
		fakeObject.SetActive(true);
		a = Add<Recorder>("A", grid);
		c = Add<Recorder>("C", grid);
		List<GameObject> cells = new List<GameObject> { a.gameObject, fakeObject, c.gameObject };
		// A column is one inner list; a row is one list per cell.
		selector.items = new List<List<GameObject>>();
		if (!row)
		{
			selector.items.Add(cells);
		}
		else
		{
			// The row starts at its last cell and keeps its cursor across disables.
			selector.startPos = new Vector2(2, 0);
			selector.unselectOnDisable = false;
			foreach (GameObject cell in cells)
			{
				selector.items.Add(new List<GameObject> { cell });
			}
		}
		grid.SetActive(true);
		Run(0.625f);
		return selector;
	}

	[Fact]
	public void MatrixSelectorSkipsAFakeCellInTheDirectionOfTheMove()
	{
		Recorder a, c;
		MatrixItemSelector selector = matrix(out a, out c, false);
		// Down from A passes over the fake cell and lands on C in one tap; a further Down stays on
		// C.
		tap(KeyCode.DownArrow);
		Assert.Same(c.gameObject, selector.getCurrentItem());
		Assert.Equal(new[] { "OnSelect", "OnUnselect" }, a.calls);
		tap(KeyCode.DownArrow);
		Assert.Same(c.gameObject, selector.getCurrentItem());
		Run(0.625f);
		// Up from C skips the fake cell in the other direction.
		tap(KeyCode.UpArrow);
		Assert.Same(a.gameObject, selector.getCurrentItem());
		tap(KeyCode.Return, 0.5f);
		Assert.Single(a.calls.FindAll(call => call == "OnValid"));

		selector = matrix(out a, out c, true);
		Assert.Empty(a.calls);
		// startPos (2, 0) selects C on activation and sends nothing to A. Left and Right then skip
		// the fake cell along the row.
		Assert.Equal(new[] { "OnSelect" }, c.calls);
		tap(KeyCode.LeftArrow);
		Assert.Same(a.gameObject, selector.getCurrentItem());
		Run(0.625f);
		tap(KeyCode.RightArrow);
		Assert.Same(c.gameObject, selector.getCurrentItem());
	}

	[Fact]
	public void HoverSelectorHoversTheSelectedItem()
	{
		GameObject go = Make("Item");
		go.AddComponent<HoverSelector>();
		Recorder r = go.AddComponent<Recorder>();
		go.SetActive(true);
		go.SendMessage("OnSelect");
		go.SendMessage("OnUnselect");
		// OnSelect yields OnHover(true) and OnUnselect yields OnHover(false), each just before the
		// Recorder's own null entry for the selection message.
		Assert.Equal(new object[] { true, null, false, null }, r.args);
	}
}
