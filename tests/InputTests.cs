/*
 * inputScene builds one MPInputManager with a single action, Next, bound at once to the right
 * arrow key, the XboxOne A button and the left stick pushed right, then connects one pad for
 * player 1. The tests drive keys, axes and joysticks through EngineHost. They query MPInputManager
 * by action name and player, and also query single input components directly. Stick and D-pad
 * components keep their starting edge per query and per player.
 */
using UnityEngine;
using Xunit;
using Dir = MPInputData.AxisDirections;

public class InputTests : SceneTest
{
	static GameObject inputScene()
	{
		GameObject manager = Make("Input");
		manager.AddComponent<MPInputManager>();
		GameObject next = Make("Next", manager);
		// Next is activated before its inputs are added, but it wakes only when the manager does.
		next.SetActive(true);
		next.AddComponent<MPInputKey>().key = KeyCode.RightArrow;
		next.AddComponent<MPControllerButton>().XBO_button = MPInputData.MP_XboxOne.Button.A;
		MPControllerStick stick = next.AddComponent<MPControllerStick>();
		stick.stick = MPInputData.Sticks.LeftStick;
		stick.stickDirection = Dir.Right;
		manager.SetActive(true);
		EngineHost.SetJoysticks("Pad");
		return next;
	}

	/// <summary>
	/// IsStarting holds for the first frame of a press only, while IsUsed stays true for as long as
	/// the input is held.
	/// </summary>
	static void assertUsedThenStartingOnce()
	{
		Assert.True(MPInputManager.IsUsed("Next", 1));
		Assert.True(MPInputManager.IsStarting("Next", 1));
		Run(Dt);
		Assert.True(MPInputManager.IsUsed("Next", 1));
		Assert.False(MPInputManager.IsStarting("Next", 1));
	}

	[Fact]
	public void ActionIsUsedByKeyButtonOrStickAndStartsOnce()
	{
		inputScene();
		Assert.False(MPInputManager.IsUsed("Next", 1));
		EngineHost.PressKey(KeyCode.RightArrow);
		assertUsedThenStartingOnce();
		EngineHost.ReleaseKey(KeyCode.RightArrow);
		// Joystick1Button0 is the key the test presses for player 1's XboxOne A button.
		EngineHost.PressKey(KeyCode.Joystick1Button0);
		assertUsedThenStartingOnce();
		EngineHost.ReleaseKey(KeyCode.Joystick1Button0);
		Assert.False(MPInputManager.IsUsed("Next", 1));
		EngineHost.SetAxis("Joy1_LS_H", 0.9f);
		assertUsedThenStartingOnce();
		// Player 2 has no pad and Unknown names no action, so both read as unused.
		Assert.False(MPInputManager.IsUsed("Next", 2));
		Assert.False(MPInputManager.IsUsed("Unknown", 1));

		// An unplugged pad counts for nothing.
		EngineHost.SetJoysticks("");
		Assert.False(MPInputManager.IsUsed("Next", 1));
	}

	[Fact]
	public void StickDirectionNeedsDeadZoneAndShare()
	{
		GameObject next = inputScene();
		// The stick is added to a live object, so it wakes at once; GetComponent below returns the
		// first stick, the one pushed right.
		MPControllerStick up = next.AddComponent<MPControllerStick>();
		up.stickDirection = Dir.Up;
		MPControllerStick right = next.GetComponent<MPControllerStick>();
		EngineHost.SetAxis("Joy1_LS_H", 0.3f);
		EngineHost.SetAxis("Joy1_LS_V", 0.8f);
		// At 0.3 right and 0.8 up only the larger share counts as a direction, though
		// GetInputValue still reports the 0.3; at 0.5 and 0.5 both count, and 0.05 alone is inside
		// the dead zone.
		Assert.True(up.IsUsed(1));
		Assert.False(right.IsUsed(1));
		Assert.Equal(0.3f, right.GetInputValue(1));
		EngineHost.SetAxis("Joy1_LS_H", 0.5f);
		EngineHost.SetAxis("Joy1_LS_V", 0.5f);
		Assert.True(up.IsUsed(1) && right.IsUsed(1));
		EngineHost.SetAxis("Joy1_LS_H", 0.05f);
		EngineHost.SetAxis("Joy1_LS_V", 0f);
		Assert.False(right.IsUsed(1));
		EngineHost.SetAxis("Joy1_LS_V", -0.4f);
		up.stickDirection = Dir.Down;
		// Down reports the size of the push as a positive value, 0.4 for an axis at -0.4.
		Assert.Equal(0.4f, up.GetInputValue(1), 4);
		// The query itself consumes the edge: a second call without a new frame gives false, and
		// only returning to 0 and pushing again starts it anew.
		Assert.True(up.IsStarting(1));
		Assert.False(up.IsStarting(1));
		EngineHost.SetAxis("Joy1_LS_V", 0f);
		Assert.False(up.IsStarting(1));
		EngineHost.SetAxis("Joy1_LS_V", -1f);
		Assert.True(up.IsStarting(1));
	}

	[Fact]
	public void DPadReadsItsOwnAxesWithEdgeDetectionPerPlayer()
	{
		GameObject next = inputScene();
		MPControllerDPAD left = next.AddComponent<MPControllerDPAD>();
		left.stickDirection = Dir.Left;
		EngineHost.SetJoysticks("Pad", "Pad");
		// The D-pad ignores the left stick and reads its own JoyN_DPAD_H axis, keeping a separate
		// edge for each player.
		EngineHost.SetAxis("Joy1_LS_H", -1f);
		Assert.False(left.IsUsed(1));
		EngineHost.SetAxis("Joy2_DPAD_H", -1f);
		Assert.False(left.IsUsed(1));
		Assert.True(left.IsStarting(2));
		Assert.False(left.IsStarting(2));
		EngineHost.SetAxis("Joy1_DPAD_H", -1f);
		Assert.True(left.IsStarting(1));
	}

	[Fact]
	public void DisableTouchStopsMouseInputs()
	{
		GameObject next = inputScene();
		next.AddComponent<MPInputKey>().key = KeyCode.Mouse0;
		EngineHost.PressKey(KeyCode.Mouse0);
		Assert.True(MPInputManager.IsUsed("Next", 1));
		GameObject go = Make("DisableTouch");
		go.AddComponent<DisableTouch>();
		go.SetActive(true);
		Run(Dt);
		// One frame after DisableTouch wakes, touch inputs are off, so the held Mouse0 key no
		// longer counts while the keyboard still does.
		Assert.False(MPInputWrapper.enableTouchInputs);
		Assert.False(MPInputManager.IsUsed("Next", 1));
		EngineHost.PressKey(KeyCode.RightArrow);
		Assert.True(MPInputManager.IsUsed("Next", 1));
	}
}
