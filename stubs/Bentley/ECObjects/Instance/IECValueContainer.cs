// Stand-in for Bentley.ECObjects.Instance.IECValueContainer of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;

namespace Bentley.ECObjects.Instance
{
    public interface IECValueContainer : IEnumerable
    {
        IECPropertyValue this[string accessString] { get; }
        IECPropertyValue GetPropertyValue(string accessString);
        IEnumerator GetEnumerator(bool includeAll);
        /// <summary>The value if it is set (or, with the flags, made for the asking); null otherwise.</summary>
        IECPropertyValue FindPropertyValue(string accessString, bool createIfMissing, bool includeNull, bool searchStructs);
        void RemoveValue(IECPropertyValue value);
        bool ContainsValues { get; }
    }
}
