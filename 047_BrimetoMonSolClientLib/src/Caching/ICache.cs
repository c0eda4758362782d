using System;

namespace Brimeto.MonSol.ClientLib.Caching
{
    /// <summary>
    /// Cache contract; implementations decide their own eviction and default lifetime.
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// Expiry (lifetime) for set items, expressed in seconds.
        /// May differ in each ICache implementation.
        /// </summary>
        int ExpirySecondsDefault { get; set; }

        /// <returns>true if a value is present in the cache, otherwise false.</returns>
        bool Contains(string key);

        /// <summary>
        /// Get value from cache.
        /// </summary>
        /// <typeparam name="T">Type of the value object.</typeparam>
        /// <param name="key">Cache key</param>
        /// <returns>Value object requested, or null if not found.</returns>
        T Get<T>(string key) where T : class;

        /// <summary>
        /// Get value from cache (for value types).
        /// </summary>
        /// <typeparam name="T">Type of the value object.</typeparam>
        /// <param name="key">Cache key</param>
        /// <param name="defaultValue">Default value to return if not found</param>
        /// <returns>Value object requested, or default value if not found.</returns>
        T Get<T>(string key, T defaultValue);

        /// <summary>
        /// Set value to cache, using default expiry.
        /// </summary>
        /// <param name="key">Key to use</param>
        /// <param name="value">Value object</param>
        void Set<T>(string key, T value);

        /// <summary>
        /// Set value to cache
        /// </summary>
        /// <param name="key">Key to use</param>
        /// <param name="value">Value object</param>
        /// <param name="expirySeconds">Desired expiry in seconds</param>
        void Set<T>(string key, T value, int expirySeconds);

        /// <param name="key">Key to remove</param>
        void Remove(string key);

        /// <summary>
        /// Remove keys that start with the given string. Matching is case sensitive.
        /// </summary>
        /// <param name="keyPrefix">Prefix of the keys to remove</param>
        void RemoveStartsWith(string keyPrefix);

        /// <summary>
        /// Re-instantiates cache eg. to clear out lingering memory issues.
        /// </summary>
        void Clear();

        /// <summary>
        /// Writes the current cache contents for diagnostics.
        /// </summary>
        void WriteToLog();
    }


}
