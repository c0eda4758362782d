// Stand-in for Bentley.ECObjects.Instance.IECArrayValue of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;

namespace Bentley.ECObjects.Instance
{
    public interface IECArrayValue : IECPropertyValue, IECValueContainer
    {
        int Count { get; }
        IECPropertyValue this[int index] { get; }
        IECPropertyValue Add();
        void RemoveAt(int index);
        void Clear();
        IEnumerable ContainedValues { get; }
    }
}
