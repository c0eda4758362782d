// Stands in for the Azure Storage data-movement library (not served here): the settings of one transfer.
using System;
using Azure.Storage.DataMovement.Models;

namespace Azure.Storage.DataMovement
{
    public class TransferOptions
    {
        public StorageResourceCreateMode CreateMode { get; set; } = StorageResourceCreateMode.Fail;

        public long? InitialTransferSize { get; set; }

        public long? MaximumTransferChunkSize { get; set; }

        public IProgress<StorageTransferProgress> ProgressHandler { get; set; }

        public ProgressHandlerOptions ProgressHandlerOptions { get; set; }

        public event Action<TransferFailedEventArgs> TransferFailed;

        internal void RaiseTransferFailed(TransferFailedEventArgs args)
        {
            TransferFailed?.Invoke(args);
        }
    }
}
