// Stands in for the Azure Storage data-movement library (not served here): a source or destination of a transfer.
namespace Azure.Storage.DataMovement
{
    public abstract class StorageResource
    {
    }
}
