// Stands in for the Azure Storage data-movement library (not served here): a blob container (or a folder in it) as a transfer end.
using Azure.Storage.Blobs;

namespace Azure.Storage.DataMovement.Blobs
{
    public class BlobStorageResourceContainer : StorageResourceContainer
    {
        public BlobStorageResourceContainer(BlobContainerClient blobContainerClient, BlobStorageResourceContainerOptions options = null)
        {
            BlobContainerClient = blobContainerClient;
            Options = options;
        }

        public BlobContainerClient BlobContainerClient { get; }

        public BlobStorageResourceContainerOptions Options { get; }
    }
}
