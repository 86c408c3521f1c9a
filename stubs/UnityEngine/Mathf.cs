// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		/// <summary>
		/// A NaN argument gives NaN here; Unity's returns b.
		/// </summary>
		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}

		// t is clamped to [0, 1].
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}
}
