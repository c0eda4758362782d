// Stand-in for Bentley.Collections.IExtendedParameters of the collection library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.Collections
{
    public interface IExtendedParameters : IDictionary<string, object>, IHasNamedValues
    {
        bool TryGetValueAs<TValue>(string name, out TValue value);
    }
}
