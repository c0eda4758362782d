// Stands in for the Azure Storage data-movement library (not served here): the progress of a transfer, by item counts and bytes.
namespace Azure.Storage.DataMovement.Models
{
    public class StorageTransferProgress
    {
        public long QueuedCount { get; internal set; }

        public long InProgressCount { get; internal set; }

        public long CompletedCount { get; internal set; }

        public long SkippedCount { get; internal set; }

        public long FailedCount { get; internal set; }

        public long? BytesTransferred { get; internal set; }
    }
}
