// Stand-in for Bentley.Collections.IAddAndSetNamedValues of the collection library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.Collections
{
    public interface IAddAndSetNamedValues<T>
    {
        void Add(string name, T value);
        void Add(KeyValuePair<string, T> pair);
    }
}
