// Stand-in for Bentley.EC.Persistence.Query.RelatedClassSpecifier of the EC persistence framework (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Which relationship to follow, in which direction, to which class.</summary>
    public class RelatedClassSpecifier
    {
        public RelatedClassSpecifier(IECRelationshipClass relationshipClass, RelatedInstanceDirection direction, IECClass relatedClass)
        {
            RelationshipClass = relationshipClass;
            RelatedDirection = direction;
            RelatedClass = relatedClass;
        }

        public IECRelationshipClass RelationshipClass { get; private set; }
        public RelatedInstanceDirection RelatedDirection { get; private set; }
        public IECClass RelatedClass { get; private set; }
        public bool IsRelatedPolyMorphic { get; set; }
    }
}
