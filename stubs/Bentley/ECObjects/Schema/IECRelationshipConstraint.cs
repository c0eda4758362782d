// Stand-in for Bentley.ECObjects.Schema.IECRelationshipConstraint of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECRelationshipConstraint : IECCustomAttributeContainer
    {
        System.Collections.Generic.List<IECClass> Classes { get; }
        bool ContainsClass(IECClass ecClass);
    }
}
