// Stand-in for Bentley.DesignSync.Interfaces.IHostAppDesignSyncConnection of the design synchronisation service (not available here): what the host application tells the service; written from the iModel importer's override.
namespace Bentley.DesignSync.Interfaces
{
    public abstract class IHostAppDesignSyncConnection
    {
        public abstract string GetApplicationNameForAlwaysRejected();
        public abstract bool CreateTransactionLogEntries { get; }
        public abstract string GetWorkingDirectory();
        public abstract bool MandateCommitMessages { get; }
    }
}
