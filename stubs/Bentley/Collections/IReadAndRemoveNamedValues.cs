// Stand-in for Bentley.Collections.IReadAndRemoveNamedValues of the collection library (not available here): written from what the Bentley parts call.

namespace Bentley.Collections
{
    public interface IReadAndRemoveNamedValues<T>
    {
        bool ContainsKey(string name);
        bool Remove(string name);
        bool TryGetValueAs<TValue>(string name, out TValue value);
    }
}
