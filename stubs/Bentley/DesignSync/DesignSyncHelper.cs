// Stand-in for Bentley.DesignSync.DesignSyncHelper of the design synchronisation service (not available here): opens a connection to the in-memory repository of an existing file.
using System.IO;
using Bentley.ECSystem.Repository;
using Bentley.ECSystem.Session;

namespace Bentley.DesignSync
{
    public static class DesignSyncHelper
    {
        public const string PluginId = "DesignSync";

        public static RepositoryConnection Open(ECSession session, string userName, string location, ConnectionInfo connectionInfo, bool readOnly)
        {
            if (!File.Exists(location))
                throw new FileNotFoundException("The design file does not exist.", location);
            return new RepositoryConnection(session, new RepositoryIdentifier(PluginId, Path.GetFullPath(location)), connectionInfo, userName);
        }

        public static void Close(RepositoryConnection connection)
        {
        }
    }
}
