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

        public RepositoryIdentifier(string ecPluginId, string location, string displayLabel, string description, object extendedData, object hint)
            : this(ecPluginId, location)
        {
            DisplayLabel = displayLabel;
            Description = description;
        }

        public string DisplayLabel { get; private set; }
        public string Description { get; private set; }
        public string ECPluginID { get; private set; }
        public string Location { get; private set; }
    }
}
