// Stand-in for Unity's UnityException.
using System;

namespace UnityEngine
{
	public class UnityException : Exception
	{
	}
}
