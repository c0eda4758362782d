/*
 * Downloads a remote resource into a local folder and reports the outcome through small
 * success-flag wrappers. DownloadData sends a GET, streams the body to the download repository,
 * which saves it under relativePath while reporting progress, and then maps the repository's
 * result onto the generic wrapper.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Services;

namespace Brimeto.Vce.ConnectedWorkspace.Clients
{
	public class DataCollectionWorkspaceResponse
	{
		private readonly bool isSuccess;

		public bool IsSuccess
		{
			get
			{
				return this.isSuccess;
			}
		}

		public DataCollectionWorkspaceResponse(bool isSuccess)
		{
			this.isSuccess = isSuccess;
		}
	}

	/// <summary>
	/// IsSuccess follows the constructor: passing data means success, while the parameterless one
	/// means failure and leaves ResponseData at its default.
	/// </summary>
	public class DataCollectionWorkspaceResponse<TResponseData>
	{
		private readonly TResponseData responseData;

		private readonly bool isSuccess;

		public TResponseData ResponseData
		{
			get
			{
				return this.responseData;
			}
		}

		public bool IsSuccess
		{
			get
			{
				return this.isSuccess;
			}
		}

		public DataCollectionWorkspaceResponse(TResponseData responseData)
		{
			this.responseData = responseData;
			this.isSuccess = true;
		}

		public DataCollectionWorkspaceResponse()
		{
			this.isSuccess = false;
		}
	}

	public class FileDownloadClient : IFileDownloadClient
	{
		public FileDownloadClient(string downloadLocation, HttpClient httpClient, ProjectJobDownloadRepositoryFactory projectJobDownloadRepositoryFactory)
		{
			this.httpClient = httpClient;
			// An infinite timeout keeps large downloads from being cut off, so only the token can
			// stop them. This changes the caller's HttpClient instance.
			this.httpClient.Timeout = Timeout.InfiniteTimeSpan;
			this.downloadRepository = projectJobDownloadRepositoryFactory(downloadLocation);
		}

		public async Task<DataCollectionWorkspaceResponse<string>> DownloadData(string downloadPath, string relativePath, Action<long> progressUpdate, CancellationToken? cancellationToken = default(CancellationToken?))
		{
			// The token is passed here too, so a download can be cancelled while waiting for the response.
			HttpResponseMessage downloadResponse = await this.httpClient.GetAsync(downloadPath, HttpCompletionOption.ResponseHeadersRead, cancellationToken ?? CancellationToken.None);
			// Error status codes throw HttpRequestException instead of returning a failed wrapper.
			downloadResponse.EnsureSuccessStatusCode();
			Stream downloadStream = await downloadResponse.Content.ReadAsStreamAsync();
			// Ensures the target folder exists before the stream is saved into it.
			this.downloadRepository.GetOrCreateDownloadFolder();
			ConnectedWorkspaceResponse<string> saveResponse = await this.downloadRepository.SaveDownloadStreamToDownloadFolder(downloadStream, relativePath, progressUpdate, new CancellationToken?(cancellationToken ?? CancellationToken.None));
			if (!saveResponse.IsSuccess)
			{
				// Only a failed save yields a failed wrapper.
				return new DataCollectionWorkspaceResponse<string>();
			}
			return new DataCollectionWorkspaceResponse<string>(saveResponse.ResponseData);
		}

		private IProjectJobDownloadRepository downloadRepository;

		private HttpClient httpClient;
	}
}
