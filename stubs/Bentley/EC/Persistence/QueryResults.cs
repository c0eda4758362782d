// Stand-in for Bentley.EC.Persistence.QueryResults of the EC persistence framework (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Instance;
using Bentley.ECSystem.Repository;

namespace Bentley.EC.Persistence
{
    /// <summary>The instances a query found, in pages.</summary>
    public class QueryResults : PageableContainer<IECInstance>
    {
        public QueryResults(RepositoryConnection connection, int count, int pageSize, ForwardCursorDataSupplier<IECInstance> supplier, Bentley.EC.Persistence.Query.ECQuery query)
            : base(supplier.Items, pageSize)
        {
        }
    }
}
