// Stands in for the Azure Storage data-movement library (not served here): starts transfers of local files to block blobs and runs them,
// several items at once, reporting progress and failures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage.DataMovement.Blobs;
using Azure.Storage.DataMovement.Models;

namespace Azure.Storage.DataMovement
{
    public class TransferManager : IAsyncDisposable
    {
        private readonly TransferManagerOptions _options;
        private readonly List<Task> _running = new List<Task>();

        public TransferManager(TransferManagerOptions options = null)
        {
            _options = options ?? new TransferManagerOptions();
        }

        public Task<DataTransfer> StartTransferAsync(StorageResource sourceResource, StorageResource destinationResource, TransferOptions transferOptions = null, CancellationToken cancellationToken = default)
        {
            transferOptions = transferOptions ?? new TransferOptions();
            var items = new List<Tuple<LocalFileStorageResource, BlockBlobStorageResource>>();
            if (sourceResource is LocalFileStorageResource file && destinationResource is BlockBlobStorageResource blob)
            {
                items.Add(Tuple.Create(file, blob));
            }
            else if (sourceResource is LocalDirectoryStorageResourceContainer folder && destinationResource is BlobStorageResourceContainer container)
            {
                var prefix = container.Options?.DirectoryPrefix;
                foreach (var path in Directory.EnumerateFiles(folder.Path, "*", SearchOption.AllDirectories))
                {
                    var relative = path.Substring(folder.Path.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Replace('\\', '/');
                    var name = string.IsNullOrEmpty(prefix) ? relative : prefix.TrimEnd('/') + "/" + relative;
                    items.Add(Tuple.Create(new LocalFileStorageResource(path), new BlockBlobStorageResource(container.BlobContainerClient.GetBlockBlobClient(name))));
                }
            }
            else
            {
                throw new NotSupportedException($"Transfer from {sourceResource?.GetType().Name} to {destinationResource?.GetType().Name} is not supported.");
            }

            var task = RunAsync(items, transferOptions, cancellationToken);
            lock (_running)
            {
                _running.Add(task);
            }
            return Task.FromResult(new DataTransfer(task));
        }

        private async Task RunAsync(List<Tuple<LocalFileStorageResource, BlockBlobStorageResource>> items, TransferOptions options, CancellationToken cancellationToken)
        {
            var progress = new StorageTransferProgress { QueuedCount = items.Count };
            var bytesDone = new long[items.Count];
            var sync = new object();
            var slots = new SemaphoreSlim(Math.Max(1, _options.MaximumConcurrency ?? Environment.ProcessorCount));

            void Report()
            {
                if (options.ProgressHandler == null)
                {
                    return;
                }
                StorageTransferProgress copy;
                lock (sync)
                {
                    copy = new StorageTransferProgress
                    {
                        QueuedCount = progress.QueuedCount,
                        InProgressCount = progress.InProgressCount,
                        CompletedCount = progress.CompletedCount,
                        SkippedCount = progress.SkippedCount,
                        FailedCount = progress.FailedCount,
                        BytesTransferred = options.ProgressHandlerOptions?.TrackBytesTransferred == true ? bytesDone.Sum() : (long?)null,
                    };
                }
                options.ProgressHandler.Report(copy);
            }

            async Task RunItem(int index)
            {
                var item = items[index];
                await slots.WaitAsync(cancellationToken).ConfigureAwait(false);
                try
                {
                    lock (sync) { progress.QueuedCount--; progress.InProgressCount++; }
                    Report();
                    var skipped = await UploadAsync(item.Item1, item.Item2.BlobClient, options, bytes => { lock (sync) { bytesDone[index] = bytes; } Report(); }, cancellationToken).ConfigureAwait(false);
                    lock (sync) { progress.InProgressCount--; if (skipped) progress.SkippedCount++; else progress.CompletedCount++; }
                    Report();
                }
                catch (Exception ex) when (!(ex is OperationCanceledException))
                {
                    lock (sync) { progress.InProgressCount--; progress.FailedCount++; }
                    Report();
                    options.RaiseTransferFailed(new TransferFailedEventArgs(item.Item1, item.Item2, ex));
                }
                finally
                {
                    slots.Release();
                }
            }

            await Task.WhenAll(Enumerable.Range(0, items.Count).Select(RunItem)).ConfigureAwait(false);
        }

        private static async Task<bool> UploadAsync(LocalFileStorageResource source, BlockBlobClient blob, TransferOptions options, Action<long> onBytes, CancellationToken cancellationToken)
        {
            var uploadOptions = new BlobUploadOptions
            {
                TransferOptions = new StorageTransferOptions
                {
                    InitialTransferSize = options.InitialTransferSize,
                    MaximumTransferSize = options.MaximumTransferChunkSize,
                },
                ProgressHandler = new Progress(onBytes),
            };
            if (options.CreateMode != StorageResourceCreateMode.Overwrite)
            {
                if (options.CreateMode == StorageResourceCreateMode.Skip && (await blob.ExistsAsync(cancellationToken).ConfigureAwait(false)).Value)
                {
                    return true;
                }
                uploadOptions.Conditions = new BlobRequestConditions { IfNoneMatch = ETag.All };
            }
            using (var stream = File.OpenRead(source.Path))
            {
                await blob.UploadAsync(stream, uploadOptions, cancellationToken).ConfigureAwait(false);
            }
            return false;
        }

        public async ValueTask DisposeAsync()
        {
            Task[] running;
            lock (_running)
            {
                running = _running.ToArray();
            }
            try
            {
                await Task.WhenAll(running).ConfigureAwait(false);
            }
            catch
            {
                // The failures were handed to the callers through their transfers.
            }
        }

        private class Progress : IProgress<long>
        {
            private readonly Action<long> _onBytes;

            public Progress(Action<long> onBytes)
            {
                _onBytes = onBytes;
            }

            public void Report(long value)
            {
                _onBytes(value);
            }
        }
    }
}
