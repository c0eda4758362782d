// Stand-in for Bentley.DesignSync.DesignSyncConnectionServiceFactory of the design synchronisation service (not available here).
using Bentley.DesignSync.Interfaces;
using Bentley.ECSystem.Repository;

namespace Bentley.DesignSync
{
    public static class DesignSyncConnectionServiceFactory
    {
        public static DesignSyncConnection CreateInstance(IHostAppDesignSyncConnection host, RepositoryConnection connection)
        {
            return new DesignSyncConnection(host, connection);
        }
    }
}
