namespace UpdCommand.Utility;

/// <summary>
/// Dictionary helpers.
/// </summary>
internal static class CollectionEx
{
    /// <summary>
    /// The value stored under key, or default when the key is null or absent.
    /// </summary>
    public static TValue? GetValue<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey? key)
    {
        if (key is null) return default;
        return dictionary.TryGetValue(key, out var value) ? value : default;
    }
}
