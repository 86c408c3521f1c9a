/*
 * Holds a post identifier and a long time value, and has no behaviour of its own.
 */
namespace WiiUPlugins {
	public class MiiversePost {
		public string postID;
		public long osTime;
	}
}
