// Stand-in for Bentley.EC.Persistence.Query.SelectCriteria of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence.Query
{
    public class SelectCriteria
    {
        readonly List<IECProperty> _properties = new List<IECProperty>();
        readonly List<RelatedInstanceSelectCriteria> _related = new List<RelatedInstanceSelectCriteria>();

        public bool SelectAllProperties { get; set; }
        public List<IECProperty> SelectedProperties { get { return _properties; } }
        public List<RelatedInstanceSelectCriteria> SelectedRelatedInstances { get { return _related; } }
    }
}
