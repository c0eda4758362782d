/*
 * Sync states; Failed equals SyncRequired and Succeeded equals InSync.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    public enum ProjectJobSyncStatus
    {
        SyncRequired,
        InSync,
        Failed = SyncRequired,
        Succeeded = InSync,
    }
}
