// Stand-in for Bentley.EC.Persistence.Query.RelatedCriterion of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Holds when a related instance (through the specifier) meets the related where criteria.</summary>
    public class RelatedCriterion : WhereCriterion
    {
        public RelatedCriterion(RelatedClassSpecifier specifier, WhereCriteria relatedWhereCriteria)
        {
            RelatedClassSpecifier = specifier;
            RelatedWhereCriteria = relatedWhereCriteria ?? new WhereCriteria();
        }

        public RelatedClassSpecifier RelatedClassSpecifier { get; private set; }
        public WhereCriteria RelatedWhereCriteria { get; private set; }
    }
}
