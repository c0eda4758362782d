// Stand-in for Bentley.ECSystem.Repository.RepositoryConnection of the EC system framework (not available here): written from what the Bentley parts call.
using Bentley.ECSystem.Session;

namespace Bentley.ECSystem.Repository
{
    /// <summary>An open connection to a repository within a session.</summary>
    public class RepositoryConnection
    {
        public RepositoryConnection(ECSession session, RepositoryIdentifier repositoryIdentifier, ConnectionInfo connectionInfo)
        {
            Session = session;
            RepositoryIdentifier = repositoryIdentifier;
            ConnectionInfo = connectionInfo;
        }

        public RepositoryConnection(ECSession session, RepositoryIdentifier repositoryIdentifier, ConnectionInfo connectionInfo, string userName)
            : this(session, repositoryIdentifier, connectionInfo)
        {
            UserName = userName;
        }

        public string UserName { get; private set; }
        public ECSession Session { get; private set; }
        public RepositoryIdentifier RepositoryIdentifier { get; private set; }
        public ConnectionInfo ConnectionInfo { get; private set; }
    }
}
