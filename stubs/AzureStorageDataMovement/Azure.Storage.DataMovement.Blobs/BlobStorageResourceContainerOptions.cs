// Stands in for the Azure Storage data-movement library (not served here): where in a blob container the items go.
namespace Azure.Storage.DataMovement.Blobs
{
    public class BlobStorageResourceContainerOptions
    {
        public string DirectoryPrefix { get; set; }
    }
}
