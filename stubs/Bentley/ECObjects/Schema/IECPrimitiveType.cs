// Stand-in for Bentley.ECObjects.Schema.IECPrimitiveType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECPrimitiveType : IECType
    {
    }
}
