/*
 * Indexes downloaded posts. SearchTermToPost maps each search term to a PostHash, and its Contains
 * reports whether any term already holds a post's id. PostHash keeps posts by string key and
 * tracks the oldest and newest osTime. Each Add widens that range, and after a removal the range
 * is recomputed the next time either end is read.
 */
using System.Collections.Generic;
using WiiUPlugins;

namespace WiiUPlugins {

	public class SearchTermToPost : Dictionary<string, PostHash> {
		public bool Contains(MiiversePost p) {
			foreach (var postHash in Values) {
				if (postHash.ContainsKey(p.postID))
					return true;
			}
			return false;
		}
	}

	public class PostHash {
		private Dictionary<string, MiiversePost> _dict = new Dictionary<string, MiiversePost>();
		/// <summary>
		/// With no posts the range stays at these limits: oldest long.MaxValue, newest
		/// long.MinValue.
		/// </summary>
		private long _newestPostTime = long.MinValue;
		private long _oldestPostTime = long.MaxValue;
		private bool _areTimesDirty;

		public void Add(string s, MiiversePost p) {
			// A key that is already present makes Dictionary.Add throw before the range is
			// touched.
			_dict.Add(s, p);
			if (p.osTime > _newestPostTime)
				_newestPostTime = p.osTime;
			if (p.osTime < _oldestPostTime)
				_oldestPostTime = p.osTime;
		}

		public int GetCount() {
			return _dict.Count;
		}

		public Dictionary<string, MiiversePost>.Enumerator GetEnumerator() {
			return _dict.GetEnumerator();
		}

		public MiiversePost Get(string s) {
			if (ContainsKey(s))
				return _dict[s];
			return null;
		}

		public bool ContainsKey(string s) {
			return _dict.ContainsKey(s);
		}

		public bool Remove(MiiversePost p) {
			// Removes by p.postID, so only posts added under their postID can be found here.
			bool removed = _dict.Remove(p.postID);
			_areTimesDirty = _areTimesDirty || removed;
			return removed;
		}

		public long GetOldestPostTime() {
			if (_areTimesDirty)
				RecalculatePostTimeRange();
			return _oldestPostTime;
		}

		public long GetNewestPostTime() {
			if (_areTimesDirty)
				RecalculatePostTimeRange();
			return _newestPostTime;
		}

		private void RecalculatePostTimeRange() {
			_areTimesDirty = false;
			_newestPostTime = long.MinValue;
			_oldestPostTime = long.MaxValue;
			foreach (var post in _dict.Values) {
				if (post.osTime > _newestPostTime)
					_newestPostTime = post.osTime;
				if (post.osTime < _oldestPostTime)
					_oldestPostTime = post.osTime;
			}
		}
	}
}
