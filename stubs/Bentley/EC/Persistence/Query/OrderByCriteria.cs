// Stand-in for Bentley.EC.Persistence.Query.OrderByCriteria of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Property names to sort by, each ascending or not.</summary>
    public class OrderByCriteria : List<KeyValuePair<string, bool>>
    {
        public void Add(string propertyName, bool ascending)
        {
            Add(new KeyValuePair<string, bool>(propertyName, ascending));
        }
    }
}
