// Stand-in for Bentley.EC.Persistence.RepositoryConnectionEvent of the EC persistence framework (not available here): written from what the Bentley parts call.
using Bentley.ECSystem.Repository;

namespace Bentley.EC.Persistence
{
    public class RepositoryConnectionEvent : RepositoryEvent
    {
        public RepositoryConnectionEvent(RepositoryConnection connection) { RepositoryConnection = connection; }
        public RepositoryConnection RepositoryConnection { get; private set; }
    }
}
