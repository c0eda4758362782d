// Stand-in for Bentley.Collections.NamedValueBag of the collection library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.Collections
{
    /// <summary>Named values kept on schemas, classes, properties, instances and parameter sets.</summary>
    public class NamedValueBag : Dictionary<string, object>, IReadAndRemoveNamedValues<object>, IAddAndSetNamedValues<object>
    {
        public bool TryGetValueAs<TValue>(string name, out TValue value)
        {
            object raw;
            if (TryGetValue(name, out raw) && raw is TValue)
            {
                value = (TValue)raw;
                return true;
            }
            value = default(TValue);
            return false;
        }

        public void Add(KeyValuePair<string, object> pair)
        {
            Add(pair.Key, pair.Value);
        }
    }
}
