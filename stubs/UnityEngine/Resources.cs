// Stand-in for Unity's Resources: loads from the Resources folder copied beside the program; a
// PNG becomes a Texture2D of its size, any other file a TextAsset.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string dir = Path.GetDirectoryName(file);
			if (!Directory.Exists(dir))
			{
				return null;
			}
			foreach (string found in Directory.GetFiles(dir, Path.GetFileName(file) + ".*"))
			{
				Object asset;
				if (found.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
				{
					// The PNG header's IHDR chunk holds width and height, big-endian, at byte 16.
					byte[] b = File.ReadAllBytes(found);
					asset = new Texture2D(readInt(b, 16), readInt(b, 20));
				}
				else
				{
					asset = new TextAsset(File.ReadAllText(found));
				}
				asset.name = Path.GetFileNameWithoutExtension(found);
				return asset;
			}
			return null;
		}

		static int readInt(byte[] b, int at)
		{
			return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
		}
	}
}
