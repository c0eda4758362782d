/*
 * Wraps the pointcloud endpoints of a project's REST service and uploads scan files to Azure Blob
 * Storage. Every REST call goes through projectsClient.RunUsingRegionByProjectId, which supplies
 * the region whose SdsBaseUrl the relative URI is resolved against. Each public upload method
 * makes a fresh temporary checkpoint folder and calls its private worker in a loop, passing the
 * same folder to every attempt. The worker requests upload parameters (container URI, SAS token,
 * relative directory) and runs a DataMovement transfer. A timeout anywhere in the exception chain
 * is reported and retried after one second; any other exception propagates, and the folder is
 * deleted at the end either way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Azure.Storage.DataMovement;
using Azure.Storage.DataMovement.Models;
using Azure.Storage.DataMovement.Blobs;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage;
using Azure;
using FenraLor.ScandataServices.Sdk.Model;
using System.Net;
using System.IO;

namespace FenraLor.ScandataServices.Sdk
{
	class PointcloudsAPI : IPointcloudsAPI
	{
		private readonly ProjectsClient projectsClient;

		/// <summary>
		/// Cap on chunks per file used by GetMaximumTransferChunkSize; 50,000 is the block limit of
		/// an Azure block blob.
		/// </summary>
		private static readonly int maxBlocks = 50000;

		public PointcloudsAPI(ProjectsClient projectsClient)
		{
			if (projectsClient == null)
			{
				throw new ArgumentNullException(nameof(projectsClient));
			}

			this.projectsClient = projectsClient;
		}

		public Task<Pointcloud> AddAsync(string projectId, PointcloudCreationRequest creationRequest)
		{
			return projectsClient.RunUsingRegionByProjectId<Pointcloud>(regionInfo => projectsClient.PostItem<PointcloudCreationRequest, Pointcloud>(new Uri($"projects/{projectId}/pointclouds", UriKind.Relative), creationRequest, regionInfo.SdsBaseUrl), projectId);
		}

		public Task<Pointcloud> GetAsync(string projectId, string pointcloudId)
		{
			return projectsClient.RunUsingRegionByProjectId(regionInfo => projectsClient.GetItem<Pointcloud>(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}", UriKind.Relative), regionInfo.SdsBaseUrl), projectId);
		}

		public Task<UploadParameters> GetUploadParameters(string projectId, string pointcloudId)
		{
			// The request body is the literal false; the lambda parameter named _ is the region
			// info.
			return projectsClient.RunUsingRegionByProjectId(
				_ => projectsClient.PostItem<bool, UploadParameters>(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/uploadParameters", UriKind.Relative), false, _.SdsBaseUrl),
				projectId);
		}

		public Task<IEnumerable<Pointcloud>> ListAsync(string projectId)
		{
			return projectsClient.RunUsingRegionByProjectId(regionInfo => projectsClient.GetItem<IEnumerable<Pointcloud>>(new Uri($"projects/{projectId}/pointclouds", UriKind.Relative), regionInfo.SdsBaseUrl), projectId);
		}

		public Task<IEnumerable<string>> ListFilesAsync(string projectId, string pointcloudId)
		{
			return projectsClient.RunUsingRegionByProjectId(regionInfo => projectsClient.GetItem<IEnumerable<string>>(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/files", UriKind.Relative), regionInfo.SdsBaseUrl), projectId);
		}

		public async Task<bool> RemoveAsync(string projectId, string pointcloudId)
		{
			var result = await projectsClient.RunUsingRegionByProjectId(regionInfo => projectsClient.DeleteItemResult(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}", UriKind.Relative), regionInfo.SdsBaseUrl), projectId);
			// Only 200 counts as removed; any other status, or no result for an unknown project,
			// returns false.
			return result?.StatusCode == HttpStatusCode.OK;
		}

		public Task<IEnumerable<Preview>> ListPreviewsAsync(string projectId, string pointcloudId)
		{
			return projectsClient.RunUsingRegionByProjectId(regionInfo => projectsClient.GetItem<IEnumerable<Preview>>(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/previews", UriKind.Relative), regionInfo.SdsBaseUrl), projectId);
		}

		public Task<IEnumerable<Station>> UpdateStationsAsync(string projectId, string pointcloudId, IEnumerable<StationCreateRequest> createRequest)
		{
			return projectsClient.RunUsingRegionByProjectId(regionInfo => projectsClient.PutItem<IEnumerable<StationCreateRequest>, IEnumerable<Station>>(new Uri($"projects/{projectId}/pointclouds/{pointcloudId}/stations", UriKind.Relative), createRequest, regionInfo.SdsBaseUrl), projectId);
		}

		public async Task UploadDirectoryAsync(string projectId, string pointcloudId, string directoryPath, IProgress<UploadStatus> progress, CancellationToken cancellationToken)
		{
			// A unique folder per call keeps concurrent uploads from sharing checkpoint state.
			var checkpointerPath = Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(checkpointerPath);

			try
			{
				// If the token is already cancelled, the loop never runs and the method returns
				// normally without uploading.
				while (!cancellationToken.IsCancellationRequested)
				{
					try
					{
						await UploadDirectoryAsync(projectId, pointcloudId, directoryPath, progress, checkpointerPath, cancellationToken);
						return;
					}
					catch (Exception ex)
					{
						// Only timeouts are retried; this report carries just FailureReason, so
						// its counters are zero.
						if (IsTimeoutException(ex, out string message))
						{
							progress.Report(new UploadStatus() { FailureReason = message });
							// Cancellation during this pause throws out of the method rather than
							// ending the loop quietly.
							await Task.Delay(1000, cancellationToken);
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Cleanup errors are swallowed so they cannot replace the upload's own result or
				// exception.
				try
				{
					Directory.Delete(checkpointerPath, true);
				}
				catch
				{
				}
			}
		}

		private async Task UploadDirectoryAsync(string projectId, string pointcloudId, string directoryPath, IProgress<UploadStatus> progress, string checkpointerPath, CancellationToken cancellationToken)
		{
			// Directory.GetFiles lists only top-level files; the largest sets one chunk size for
			// all of them, and an empty directory gives 0 and so 4 MiB.
			long fileLength = 0;
			foreach (var file in Directory.GetFiles(directoryPath))
			{
				fileLength = Math.Max(new FileInfo(file).Length, fileLength);
			}

			// Parameters, including the SAS token, are requested again on every attempt.
			var uploadParameters = await GetUploadParameters(projectId, pointcloudId);

			var containerUri = $"{new UriBuilder { Scheme = uploadParameters.ContainerUri.Scheme, Host = uploadParameters.ContainerUri.Host, Port = uploadParameters.ContainerUri.Port }.Uri}";
			var containerName = uploadParameters.ContainerUri.AbsolutePath.TrimStart('/');
			var blobService = new BlobServiceClient(new Uri(containerUri), new AzureSasCredential(uploadParameters.SASToken));
			var blobContainer = blobService.GetBlobContainerClient(containerName);
			// Overwrite replaces blobs that already exist at the target names.
			var transferOptions = new TransferOptions()
			{
				CreateMode = StorageResourceCreateMode.Overwrite,
				InitialTransferSize = 32 * 1024 * 1024,
				MaximumTransferChunkSize = GetMaximumTransferChunkSize(fileLength),
				ProgressHandler = new ProgressRelay(progress),
				ProgressHandlerOptions = new ProgressHandlerOptions() { TrackBytesTransferred = true }
			};
			// Rethrows the exception carried by each failure event raised by the transfer.
			transferOptions.TransferFailed += args => { throw (args.Exception); };

			var transferManagerOptions = new TransferManagerOptions()
			{
				MaximumConcurrency = GetUploadMaximumConcurrency(),
				CheckpointerOptions = new TransferCheckpointerOptions(checkpointerPath)
			};

			// await using disposes the manager once the transfer completes or throws.
			await using var transferManager = new TransferManager(transferManagerOptions);
			// DirectoryPrefix places the uploaded files under RelativeDirectory inside the
			// container.
			var transfer = await transferManager.StartTransferAsync(new LocalDirectoryStorageResourceContainer(directoryPath), new BlobStorageResourceContainer(blobContainer, new BlobStorageResourceContainerOptions() { DirectoryPrefix = uploadParameters.RelativeDirectory }), transferOptions, cancellationToken);
			await transfer.AwaitCompletion(cancellationToken);
		}

		public async Task UploadFileAsync(string projectId, string pointcloudId, string filePath, IProgress<UploadStatus> progress, CancellationToken cancellationToken)
		{
			var checkpointerPath = Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(checkpointerPath);

			try
			{
				// Same retry loop as the directory upload: timeouts retry after one second, other
				// exceptions propagate.
				while (!cancellationToken.IsCancellationRequested)
				{
					try
					{
						await UploadFileAsync(projectId, pointcloudId, filePath, progress, checkpointerPath, cancellationToken);
						return;
					}
					catch (Exception ex)
					{
						if (IsTimeoutException(ex, out string message))
						{
							progress.Report(new UploadStatus() { FailureReason = message });
							await Task.Delay(1000, cancellationToken);
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				try
				{
					Directory.Delete(checkpointerPath, true);
				}
				catch
				{
				}
			}
		}

		private async Task UploadFileAsync(string projectId, string pointcloudId, string filePath, IProgress<UploadStatus> progress, string checkpointerPath, CancellationToken cancellationToken)
		{
			// Read before any network call; a missing file throws FileNotFoundException here,
			// which is not a timeout and so is not retried.
			var fileSize = new FileInfo(filePath).Length;

			var uploadParameters = await GetUploadParameters(projectId, pointcloudId);

			var fileName = Path.GetFileName(filePath);
			// E.g. RelativeDirectory a/b and file /data/s1.e57 give the blob name a/b/s1.e57.
			var blobPath = $"{uploadParameters.RelativeDirectory}/{fileName}";
			var containerUri = $"{new UriBuilder { Scheme = uploadParameters.ContainerUri.Scheme, Host = uploadParameters.ContainerUri.Host, Port = uploadParameters.ContainerUri.Port }.Uri}";
			var containerName = uploadParameters.ContainerUri.AbsolutePath.TrimStart('/');
			var blobService = new BlobServiceClient(new Uri(containerUri), new AzureSasCredential(uploadParameters.SASToken));
			var blobContainer = blobService.GetBlobContainerClient(containerName);
			var blobClient = blobContainer.GetBlockBlobClient(blobPath);
			var transferOptions = new TransferOptions()
			{
				CreateMode = StorageResourceCreateMode.Overwrite,
				ProgressHandler = new ProgressRelay(progress),
				ProgressHandlerOptions = new ProgressHandlerOptions() { TrackBytesTransferred = true },
				InitialTransferSize = 32 * 1024 * 1024,
				MaximumTransferChunkSize = GetMaximumTransferChunkSize(fileSize)
			};
			transferOptions.TransferFailed += args => { throw (args.Exception); };

			var transferManagerOptions = new TransferManagerOptions()
			{
				MaximumConcurrency = GetUploadMaximumConcurrency(),
				CheckpointerOptions = new TransferCheckpointerOptions(checkpointerPath)
			};

			await using var transferManager = new TransferManager(transferManagerOptions);
			var transfer = await transferManager.StartTransferAsync(new LocalFileStorageResource(filePath), new BlockBlobStorageResource(blobClient, null), transferOptions, cancellationToken);
			await transfer.AwaitCompletion(cancellationToken);
		}

		private static bool IsTimeoutException(Exception exception, out string message)
		{
			message = null;

			// Follows only the InnerException chain; for an AggregateException that is just its
			// first inner exception.
			while (exception != null)
			{
				if (exception is TimeoutException)
				{
					message = exception.Message;
					return true;
				}

				exception = exception.InnerException;
			}
			return false;
		}

		private static int GetUploadMaximumConcurrency()
		{
			// One concurrent transfer per logical processor.
			return System.Environment.ProcessorCount;
		}

		private static long GetMaximumTransferChunkSize(long fileLength)
		{
			// Doubles from 4 MiB until the chunk count fits: a 300 GiB file has 76,800 chunks at 4
			// MiB, more than 50,000, so 8 MiB (38,400 chunks) is returned.
			var result = 4 * 1024 * 1024L;

			while (fileLength / result > maxBlocks)
			{
				result *= 2;
			}

			return result;
		}

		/// <summary>
		/// Maps each DataMovement progress report onto an UploadStatus for the caller; a missing
		/// byte count becomes 0 and FailureReason stays null.
		/// </summary>
		private class ProgressRelay : IProgress<StorageTransferProgress>
		{
			private readonly IProgress<UploadStatus> external;

			public ProgressRelay(IProgress<UploadStatus> external)
			{
				this.external = external;
			}

			public void Report(StorageTransferProgress value)
			{
				external.Report(new UploadStatus() { BytesTransferred = value.BytesTransferred.GetValueOrDefault(), NumberOfFilesTransferred = value.CompletedCount, NumberOfFilesSkipped = value.SkippedCount, NumberOfFilesFailed = value.FailedCount });
			}
		}
	}

	/// <summary>
	/// Sent once per report: transfer reports fill the counters, retry reports fill only
	/// FailureReason.
	/// </summary>
	public class UploadStatus
	{
		public long BytesTransferred;
		public long NumberOfFilesTransferred;
		public long NumberOfFilesSkipped;
		public long NumberOfFilesFailed;
		public string FailureReason;
	}
}
