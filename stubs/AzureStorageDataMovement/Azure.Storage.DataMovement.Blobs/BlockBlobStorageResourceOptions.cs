// Stands in for the Azure Storage data-movement library (not served here): the settings of a block blob destination.
namespace Azure.Storage.DataMovement.Blobs
{
    public class BlockBlobStorageResourceOptions
    {
    }
}
