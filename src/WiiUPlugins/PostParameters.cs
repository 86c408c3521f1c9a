/*
 * Holds the settings for one post in a single shared object. Instance clears that object and
 * returns it, so earlier holders see the reset too.
 */
using UnityEngine;

namespace WiiUPlugins {
	public class PostParameters {
		public string topic;
		public string text;
		public string[] searchKeys;

		private Texture2D screenshot;
		public int maxBodyLength = 100;
		public byte[] appData;

		private static PostParameters s_postParameters = new PostParameters();

		private PostParameters() {
		}

		public static PostParameters Instance() {
			s_postParameters.Reset();
			return s_postParameters;
		}

		public void AttachScreenshot(Texture2D tex) {
			screenshot = null;
			// A rejected texture leaves no screenshot attached, because the field was cleared
			// first.
			if (tex.width != 800 || tex.height != 450) {
				Debug.LogWarning("Miiverse post texture must be 800x450");
				return;
			}
			if (tex.format != TextureFormat.ARGB32) {
				Debug.LogWarning("Miiverse post texture must be ARGB32");
				return;
			}
			screenshot = tex;
		}

		public Texture2D GetAttachedScreenshot() {
			return screenshot;
		}

		public void SetAppDataAsString(string s) {
			char[] c = s.ToCharArray();
			byte[] data = new byte[c.Length * 2];
			//Big endian
			for (int i = 0; i < c.Length; ++i) {
				data[i * 2] = ((byte)(c[i] >> 8));
				data[i * 2 + 1] = ((byte)c[i]);
			}
			appData = data;
		}

		private void Reset() {
			searchKeys = null;
			topic = null;
			text = null;
			screenshot = null;
			appData = null;
			maxBodyLength = 100;
		}
	}
}
