// Stands in for the Azure Storage data-movement library (not served here): one block blob as a transfer end.
using Azure.Storage.Blobs.Specialized;

namespace Azure.Storage.DataMovement.Blobs
{
    public class BlockBlobStorageResource : StorageResource
    {
        public BlockBlobStorageResource(BlockBlobClient blobClient, BlockBlobStorageResourceOptions options = null)
        {
            BlobClient = blobClient;
            Options = options;
        }

        public BlockBlobClient BlobClient { get; }

        public BlockBlobStorageResourceOptions Options { get; }
    }
}
