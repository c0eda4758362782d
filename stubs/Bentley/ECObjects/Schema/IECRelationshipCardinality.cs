// Stand-in for Bentley.ECObjects.Schema.IECRelationshipCardinality of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECRelationshipCardinality
    {
        uint LowerLimit { get; }
        uint UpperLimit { get; }
    }
}
