using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pad data read from the engine. Pad slot n (1-based, as Unity numbers joysticks) belongs to
/// player n; a slot whose joystick name is empty is not connected. Axes are named
/// "Joy&lt;slot&gt;_&lt;axis&gt;", e.g. "Joy1_LS_H"; up and right are positive.
/// </summary>
public class MPInputData
{
	public enum Sticks
	{
		LeftStick,
		RightStick
	}

	public enum AxisDirections
	{
		Up,
		Down,
		Left,
		Right
	}

	public class CommonInput
	{
		public static List<uint> GetControllersForPlayer(int player)
		{
			List<uint> slots = new List<uint>();
			string[] names = Input.GetJoystickNames();
			if (player >= 1 && player <= names.Length && !string.IsNullOrEmpty(names[player - 1]))
			{
				slots.Add((uint)player);
			}
			return slots;
		}
	}

	public class MP_XboxOne
	{
		public enum Axis
		{
			LS_H,
			LS_V,
			DPAD_H,
			DPAD_V
		}

		/// <summary>
		/// In Unity's joystick button order.
		/// </summary>
		public enum Button
		{
			A,
			B,
			X,
			Y,
			LB,
			RB,
			View,
			Menu,
			LS,
			RS
		}

		public static float GetAxisValue(Axis axis, int slot)
		{
			return Input.GetAxis("Joy" + slot + "_" + axis);
		}

		/// <summary>
		/// Held, or with down pressed this frame, on any pad of the player.
		/// </summary>
		public static bool GetButton(Button button, int player, bool down)
		{
			foreach (uint slot in CommonInput.GetControllersForPlayer(player))
			{
				KeyCode key = (KeyCode)((int)KeyCode.Joystick1Button0 + (slot - 1) * 20 + (int)button);
				if (down ? MPInputWrapper.GetKeyDown(key) : MPInputWrapper.GetKey(key))
				{
					return true;
				}
			}
			return false;
		}
	}

	public class MP_PS
	{
		/// <summary>
		/// In Unity's joystick button order.
		/// </summary>
		public enum Button
		{
			Square,
			Cross,
			Circle,
			Triangle,
			L1,
			R1,
			L2,
			R2,
			Share,
			Options,
			L3,
			R3,
			PS,
			TouchPad
		}
	}
}
