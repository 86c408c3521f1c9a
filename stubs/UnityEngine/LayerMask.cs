// Stand-in for Unity's LayerMask: Unity's built-in layer names and those the host adds.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		internal static Dictionary<string, int> s_layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
		};

		public static int NameToLayer(string layerName)
		{
			int layer;
			return s_layers.TryGetValue(layerName, out layer) ? layer : -1;
		}
	}
}
