// Stand-in for Bentley.ECObjects.Instance.IECValueContainer of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;

namespace Bentley.ECObjects.Instance
{
    public interface IECValueContainer : IEnumerable
    {
        IECPropertyValue this[string accessString] { get; }
        IECPropertyValue GetPropertyValue(string accessString);
        bool ContainsValues { get; }
    }
}
