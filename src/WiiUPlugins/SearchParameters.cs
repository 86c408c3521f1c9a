/*
 * Pooled search request: each checkout clears the key and takes the next ID from a shared counter.
 * Equality and hashing use searchKey alone.
 */
using UnityEngine;

namespace WiiUPlugins {
	public class SearchParameters : PoolableObject {
		private static int s_ID = 0;
		public string searchKey;
		public int postsToDownload = 5;
		public bool includeSpoilers = false;
		public int ID;

		void PoolableObject.CheckOut() {
			searchKey = null;
			ID = s_ID++;
		}

		void PoolableObject.CheckIn() {
		}

		public override bool Equals(object obj) {
			var other = obj as SearchParameters;
			return other != null && other.searchKey == searchKey;
		}

		public override int GetHashCode() {
			return searchKey == null ? 0 : searchKey.GetHashCode();
		}

		/// <summary>
		/// Only the key is copied; ID stays 0 and the other fields keep their defaults.
		/// </summary>
		public SearchParameters Clone() {
			return new SearchParameters {
				searchKey = searchKey
			};
		}

		public override string ToString() {
			return "Search Key:" + searchKey;
		}
	}
}
