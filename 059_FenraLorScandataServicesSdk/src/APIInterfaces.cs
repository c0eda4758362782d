using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    /// Interface client sdk
    public interface IClient
    {
        /// <summary>
        /// Each property exposes one area of the REST API; all of them share the same client
        /// settings.
        /// </summary>
        IProjectsAPI Projects { get; }
        IRegionsAPI Regions { get; }
        IPointcloudsAPI Pointclouds { get; }        
        ITilesetsAPI Tilesets { get; }
        IIngestionsAPI Ingestions { get; }
    }

    /// Interface ingestions
    public interface IIngestionsAPI
    {
        /// <summary>
        /// Starts an ingestion of the files already uploaded to the pointcloud.
        /// </summary>
        Task<Ingestion> AddAsync(string projectId, string pointcloudId, IngestionCreationRequest creationRequest);
        Task<Ingestion> GetAsync(string projectId, string pointcloudId, string ingestionId);
    }

    /// Interface pointclouds
    public interface IPointcloudsAPI
    {
        Task<Pointcloud> GetAsync(string projectId, string pointcloudId);
        Task<IEnumerable<Pointcloud>> ListAsync(string projectId);
        /// <summary>
        /// Lists the names of the files stored for the pointcloud.
        /// </summary>
        Task<IEnumerable<string>> ListFilesAsync(string projectId, string pointcloudId);
        Task<Pointcloud> AddAsync(string projectId, PointcloudCreationRequest creationRequest);
        /// <summary>
        /// Removes the specified pointcloud.
        /// </summary>
        /// <remarks>
        /// Returns true on success.
        /// </remarks>
        Task<bool> RemoveAsync(string projectId, string pointcloudId);
        /// <summary>
        /// Gives the container URI, the SAS token and the directory needed to upload straight to
        /// blob storage.
        /// </summary>
        Task<UploadParameters> GetUploadParameters(string projectId, string pointcloudId);
        Task<IEnumerable<Preview>> ListPreviewsAsync(string projectId, string pointcloudId);
        /// <summary>
        /// Sends all stations in one request and returns the stations as stored.
        /// </summary>
        Task<IEnumerable<Station>> UpdateStationsAsync(string projectId, string pointcloudId, IEnumerable<StationCreateRequest> createRequest);

        /// <summary>
        /// Upload a directory to a pointcloud.
        /// </summary>
        Task UploadDirectoryAsync(string projectId, string pointcloudId, string directoryPath, IProgress<UploadStatus> progress, CancellationToken cancellationToken);

        /// <summary>
        /// Upload a file to a pointcloud.
        /// </summary>
        Task UploadFileAsync(string projectId, string pointcloudId, string filePath, IProgress<UploadStatus> progress, CancellationToken cancellationToken);

    }

    /// Interface projects
    public interface IProjectsAPI
    {
        /// <summary>
        /// Gets a project list.
        /// </summary>
        Task<IEnumerable<Project>> ListAsync(string nameLike = null);

        /// <summary>
        /// Gets a single project by its identifier.
        /// </summary>
        Task<Project> GetAsync(string projectId);

        /// <summary>
        /// Adds a project.
        /// This will add and indicate a tenancy is setup for the project so point clouds can be uploaded to it.
        /// </summary>
        Task<Project> AddAsync(string projectId);

        /// <summary>
        /// Removes a project.
        /// This will remove and indicate that a tenancy is no longer setup for the project.
        /// </summary>
        /// <returns>Returns true if removed</returns>
        Task<bool> RemoveAsync(string projectId);
        /// <summary>
        /// Gets the storage quota of the project; the sizes are in the given Unit.
        /// </summary>
        Task<ProjectQuota> GetQuotaAsync(string projectId);

        /// <summary>
        /// Determines whether the current application on the service has a valid user authentication token to perform an action on behalf of the user.
        /// </summary>
        /// <param name="projectId">Project identifier.</param>
        /// <returns><see cref="UserValidity"/> enum value indicating success when <see cref="UserValidity.Valid"/>, otherwise the cause of the failure to validate.</returns>
        Task<UserValidity> IsUserAuthorized(string projectId);

    }


    /// <summary>
    /// The outcome of a user authorization check. Only Valid allows the project action.
    /// </summary>
    public enum UserValidity
    {
        /// <summary>
        /// User is authorized to perform project actions.
        /// </summary>
        Valid,
        /// <summary>
        /// User does not have administrator project permission. Administrator project permissions required for action.
        /// </summary>
        AdminRoleRequired,
        /// <summary>
        /// The project's license does not grant access to SDS. A valid license is required to perform project actions.
        /// </summary>
        LicenseRequired,
        /// <summary>
        /// Service failure when attempting to validate user for action.
        /// </summary>
        ValidationFailed
    }

    /// Interface regions
    public interface IRegionsAPI
    {
        /// <summary>
        /// Lists the regions of the current environment; the result is empty, not null, when the
        /// service has none.
        /// </summary>
        Task<IEnumerable<Region>> ListAsync();
    }

    /// Interface tilesets
    public interface ITilesetsAPI
    {
        /// <summary>
        /// Lists the tilesets of a pointcloud in the region of its project.
        /// </summary>
        Task<IEnumerable<Tileset>> ListAsync(string projectId, string pointcloudId);

        Task<Tileset> GetAsync(string projectId, string pointcloudId, string tilesetId);
    }
}
