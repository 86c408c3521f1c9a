/*
 * Shares one random generator seeded from the clock's tick count, and records a thread id with a
 * flag saying one was set.
 */
using UnityEngine;
using System;

namespace WiiUPlugins {
	public class Utils {
		static int s_miiverseThreadID = -1;
		static bool s_isThreadIDSet = false;
		static uint s_lastError = 0;

		/// <summary>
		/// The cast to int keeps only part of the tick count as the seed.
		/// </summary>
		static System.Random s_random = new System.Random((int)DateTime.Now.Ticks);
		public static System.Random GetRandom() { return s_random; }

		public static void SetMiiverseThreadID (int i) {
			s_miiverseThreadID = i;
			s_isThreadIDSet = true;
		}

		public static void ViewError(uint i){}
		public static void ViewBackgroundError(uint i){}
		public static void ViewErrorDeferred(){}
	}
}
