/*
 * Wraps a Dictionary behind IDictionary and forwards every member to it. The indexer's getter is
 * the only place that behaves differently.
 */
using System.Collections;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class wraps a dictionary so that reading a missing key through the indexer returns the default value.
    /// </summary>
    public class KeySafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// Always a Dictionary created in the constructor. Duplicate or null keys in Add therefore
        /// throw as Dictionary does.
        /// </summary>
        private IDictionary<TKey, TValue> dictionary;

        public KeySafeDictionary()
        {
            dictionary = new Dictionary<TKey, TValue>();
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            dictionary.Add(item);
        }

        public void Clear()
        {
            dictionary.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return dictionary.Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            dictionary.CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return dictionary.Remove(item);
        }

        public int Count => dictionary.Count;

        public bool IsReadOnly => dictionary.IsReadOnly;

        public bool ContainsKey(TKey key)
        {
            return dictionary.ContainsKey(key);
        }

        public void Add(TKey key, TValue value)
        {
            dictionary.Add(key, value);
        }

        public bool Remove(TKey key)
        {
            return dictionary.Remove(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return dictionary.TryGetValue(key, out value);
        }

        public TValue this[TKey key]
        {
            get
            {
                // On a missing key TryGetValue leaves result at default(TValue). For an int value
                // type, reading a missing key gives 0, the same as a stored 0, so use ContainsKey
                // or TryGetValue to tell them apart.
                TryGetValue(key, out var result);
                return result;
            }
            // Unlike Add, the setter inserts a missing key or overwrites an existing one without
            // throwing.
            set => dictionary[key] = value;
        }

        public ICollection<TKey> Keys => dictionary.Keys;

        public ICollection<TValue> Values => dictionary.Values;
    }
}
