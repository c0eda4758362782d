// Stand-in for Bentley.EC.Persistence.Query.RelatedInstanceSelectCriteria of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Asks for the instances related through the specifier to be returned with each result.</summary>
    public class RelatedInstanceSelectCriteria
    {
        readonly List<RelatedInstanceSelectCriteria> _selected = new List<RelatedInstanceSelectCriteria>();

        public RelatedInstanceSelectCriteria(RelatedClassSpecifier specifier)
        {
            RelatedClassSpecifier = specifier;
        }

        public RelatedClassSpecifier RelatedClassSpecifier { get; private set; }
        /// <summary>Related instances to select, in turn, from the related instances.</summary>
        public List<RelatedInstanceSelectCriteria> SelectedRelatedInstances { get { return _selected; } }
    }
}
