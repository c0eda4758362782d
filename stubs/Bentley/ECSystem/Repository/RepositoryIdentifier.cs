// Stand-in for Bentley.ECSystem.Repository.RepositoryIdentifier of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem.Repository
{
    /// <summary>Which plug-in serves a repository, and where it is.</summary>
    public class RepositoryIdentifier
    {
        public RepositoryIdentifier(string ecPluginId, string location)
        {
            ECPluginID = ecPluginId;
            Location = location;
        }

        public string ECPluginID { get; private set; }
        public string Location { get; private set; }
    }
}
