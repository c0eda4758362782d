// Stands in for the Azure Storage data-movement library (not served here): a folder-like source or destination holding many items.
namespace Azure.Storage.DataMovement
{
    public abstract class StorageResourceContainer : StorageResource
    {
    }
}
