// Stand-in for Bentley.ECObjects.Instance.IECPropertyValue of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    public interface IECPropertyValue
    {
        string AccessString { get; }
        IECProperty Property { get; }
        IECType Type { get; }
        bool IsNull { get; }
        bool IsReadOnly { get; }
        bool IsPrimitive { get; }
        bool IsStruct { get; }
        bool IsArray { get; }
        string StringValue { get; set; }
        int IntValue { get; set; }
        double DoubleValue { get; set; }
        object NativeValue { get; set; }
        IECValueContainer Container { get; }
        IECInstance Instance { get; }
        void SetToNull();
    }
}
