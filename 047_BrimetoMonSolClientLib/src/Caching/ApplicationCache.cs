/*
 * Keeps values in a named System.Runtime.Caching.MemoryCache. Each value gets an absolute UTC
 * expiry, worked out when it is set. Set without a lifetime falls back to ExpirySecondsDefault,
 * and the typed Get overloads cast whatever object is stored under the key. Clear swaps in a new
 * MemoryCache of the same name instead of removing entries one by one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Caching;
using System.Text;

namespace Brimeto.MonSol.ClientLib.Caching
{
    /// <summary>
    /// Thread safe application cache for temporarily storing results.
    /// </summary>
    public class ApplicationCache : ICache
    {
        MemoryCache _Cache;
        public ApplicationCache() : this("ApplicationCache") { }

        /// <summary>
        /// 86400 seconds; Set uses this when no lifetime is given.
        /// </summary>
        int _ExpirySecondsDefault = 60 * 60 * 24; // 1 day default

        public ApplicationCache(string name)
        {
            _Cache = CreateNew(name);
        }

        public int ExpirySecondsDefault
        {
            get => _ExpirySecondsDefault;
            // Negative lifetimes are clamped to zero, so -5 is stored as 0.
            set => _ExpirySecondsDefault = Math.Max(value, 0);
        }

        static MemoryCache CreateNew(string name)
        {
            // For MemoryCache property definitions, see https://docs.microsoft.com/en-us/dotnet/framework/configure-apps/file-schema/memorycache-element-for-memorycachemanager
            // If a cache is reinitialized, its configuration setting values are read anew.
            var nv = new NameValueCollection();
            nv.Add("pollingInterval", "00:02:00"); // Checks for cache size > cacheMemoryLimit and removes items if needed.

            return new MemoryCache(name, nv);
        }

        public bool Contains(string key)
        {
            return _Cache.Contains(key);
        }

        public T Get<T>(string key) where T : class
        {
            // A missing key gives null, and a stored object of another type makes the cast throw.
            return (T)_Cache.Get(key);
        }

        public T Get<T>(string key, T defaultValue)
        {
            var x = _Cache.Get(key);
            // Null from the cache means the key is absent, so the default is returned.
            if (x != null) return (T)x;
            return defaultValue;
        }

        public void Set<T>(string key, T value)
        {
            Set(key, value, _ExpirySecondsDefault);
        }

        public void Set<T>(string key, T value, int expirySeconds)
        {
            // Expiry is absolute: an entry set at 12:00:00 UTC with 60 seconds expires at 12:01:00
            // UTC, whether or not it is read in between.
            _Cache.Set(key, value, DateTimeOffset.UtcNow.AddSeconds(expirySeconds));
        }

        public void Remove(string key)
        {
            _Cache.Remove(key);
        }

        public void RemoveStartsWith(string keyPrefix)
        {
            // ToList to get fixed size (removing items would fail later)
            var keys = _Cache.Select(k => k.Key).ToList();
            foreach (var key in keys)
            {
                if (key.StartsWith(keyPrefix))
                {
                    _Cache.Remove(key);
                }
            }
        }

        public void Clear()
        {
            var oldCache = _Cache;
            // The new cache is assigned before the old one is disposed, so later calls reach the
            // new instance. Errors from disposal are ignored.
            _Cache = CreateNew(oldCache.Name);
            try
            {
                oldCache.Dispose();
            }
            catch
            {
                // do nothing
            }
        }

        public void WriteToLog()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ApplicationCache:");
            var enu = (IDictionaryEnumerator)((IEnumerable)_Cache).GetEnumerator();
            // Entries are copied into a sorted dictionary so the lines come out ordered by key.
            var items = new SortedDictionary<string, object>();

            while (enu.MoveNext())
            {
                items[(string)enu.Key] = enu.Value;
            }

            foreach (var item in items)
            {
                sb.AppendLine($"{item.Key}: value={item.Value?.ToString()}");
            }
        }
    }
}
