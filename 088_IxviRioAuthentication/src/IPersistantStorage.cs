namespace IxviRio.Authentication
{
    /// <summary>
    /// Keeps string items by key.
    /// </summary>
    public interface IPersistantStorage
    {
        void SetItem(string key, string value);

        string GetItem(string key);

        void RemoveItem(string key);
    }
}
