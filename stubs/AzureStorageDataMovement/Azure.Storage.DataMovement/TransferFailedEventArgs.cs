// Stands in for the Azure Storage data-movement library (not served here): the failure of one item of a transfer.
using System;

namespace Azure.Storage.DataMovement
{
    public class TransferFailedEventArgs
    {
        public TransferFailedEventArgs(StorageResource source, StorageResource destination, Exception exception)
        {
            SourceResource = source;
            DestinationResource = destination;
            Exception = exception;
        }

        public StorageResource SourceResource { get; }

        public StorageResource DestinationResource { get; }

        public Exception Exception { get; }
    }
}
