// Stand-in for Bentley.ECObjects.Schema.IECRelationshipClass of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.EC.Persistence.Query;

namespace Bentley.ECObjects.Schema
{
    public interface IECRelationshipClass : IECClass
    {
        IECRelationshipConstraint Source { get; }
        IECRelationshipConstraint Target { get; }
        StrengthType Strength { get; set; }
        RelatedInstanceDirection StrengthDirection { get; set; }
        bool IsExplicit { get; set; }
    }
}
