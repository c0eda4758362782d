// Stand-in for Bentley.ECObjects.Schema.IECRelationshipConstraint of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECRelationshipConstraint : IECCustomAttributeContainer
    {
        string RoleLabel { get; set; }
        bool IsPolymorphic { get; set; }
        IECRelationshipCardinality Cardinality { get; set; }
        System.Collections.Generic.List<IECClass> Classes { get; }
        IECRelationshipConstraintClass[] GetClasses();
        int GetClassCount();
        IECRelationshipConstraintClass AddClass(IECClass ecClass);
        void RemoveClass(IECClass ecClass);
        void ClearClasses();
        bool ContainsClass(IECClass ecClass);
        bool SupportsClass(IECClass ecClass);
    }
}
