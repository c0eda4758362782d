// Stand-in for Bentley.ECObjects.Schema.IECArrayType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECArrayType : IECType
    {
        IECType ElementType { get; }
        uint MinOccurs { get; }
        uint MaxOccurs { get; }
    }
}
