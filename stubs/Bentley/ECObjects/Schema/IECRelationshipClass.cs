// Stand-in for Bentley.ECObjects.Schema.IECRelationshipClass of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECRelationshipClass : IECClass
    {
        IECRelationshipConstraint Source { get; }
        IECRelationshipConstraint Target { get; }
    }
}
