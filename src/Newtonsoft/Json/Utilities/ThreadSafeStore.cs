/*
 * Caches a creator function's values per key, with lock-free reads and locked copy-on-write
 * additions. Get returns a cached value or falls through to AddValue. AddValue swaps in a copied
 * dictionary that includes the new key, so readers keep using whichever dictionary they already
 * saw.
 */
using Newtonsoft.Json.Utilities;
using System;
using UnityEngine;
using System.Collections.Generic;
using Steamworks;


namespace Newtonsoft.Json.Utilities
{
    internal class ThreadSafeStore<TKey, TValue>
    {

        private Dictionary<TKey, TValue> _store;
        private readonly Func<TKey, TValue> _creator;
        private readonly object _lock = new object();

        public ThreadSafeStore(Func<TKey, TValue> creator)
        {
            if (creator == null)
            {
                throw new ArgumentNullException("creator");
            }

            _creator = creator;
        }

        public TValue Get(TKey key)
        {
            if (_store == null)
            {
                return AddValue(key);
            }

            TValue value;
            if (!_store.TryGetValue(key, out value))
            {
                return AddValue(key);
            }

            return value;
        }

        private TValue AddValue(TKey key)
        {
            // The creator runs outside the lock, so two threads missing the same key may both call
            // it. If the creator throws, nothing is stored.
            TValue value = _creator(key);

            lock (_lock)
            {
                if (_store == null)
                {
                    _store = new Dictionary<TKey, TValue>();
                    _store[key] = value;
                }
                else
                {
                    // double check locking
                    TValue checkValue;
                    // The first stored value wins. With {A} stored and two threads adding B, the
                    // first builds {A, B}, and the second finds B and returns that value,
                    // discarding its own.
                    if (_store.TryGetValue(key, out checkValue))
                    {
                        return checkValue;
                    }

                    Dictionary<TKey, TValue> newStore = new Dictionary<TKey, TValue>(_store);
                    newStore[key] = value;

                    _store = newStore;
                }

                return value;
            }
        }
    }

}
