/*
 * Fetches one job's details and attachment list through the workspace client, reads the job's root
 * data file through the shared reader, and maps the raw responses into job records. GetJobDetails
 * fills a cache from file name to path that IsFilePartOfProject and GetRelativeFolderPath consult,
 * so attachment flags and paths reflect the root project only after it has run. Attachment details
 * are fetched once and kept in a field, while the records built from them are rebuilt on every
 * call. Failed client or reader responses become empty responses, but unknown status or priority
 * strings throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Clients;
using Brimeto.Vce.ConnectedWorkspace.Clients.Models;
using Brimeto.Vce.ConnectedWorkspace.Models;
using Brimeto.Vce.Data.GeneralSurvey;
using Brimeto.Vce.Data.JobXml;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
  /// <inheritdoc />
  public class ProjectJobInfoRepository : IProjectJobInfoRepository
  {
    #region Fields and Constructor

    private readonly IRemoteFileImportValidator remoteFileImportValidator;
    private readonly IDataCollectionWorkspaceClient dataCollectionWorkspaceClient;
    private readonly IRootDataFileReader rootDataFileReader;
    private readonly ConnectProjectInfo connectProjectInfo;
    /// <summary>
    /// Maps a file name, meaning the last path segment, to its full location as listed by the root
    /// project; keys compare case-insensitively.
    /// </summary>
    private readonly Dictionary<string, string> attachmentFilesAndPath = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
    private readonly string projectJobId;
    /// <summary>
    /// Stays null until a fetch succeeds, so a failed fetch is retried on the next GetAttachments
    /// call.
    /// </summary>
    private IEnumerable<ProjectJobAttachmentDetailsResponse> jobAttachments;

    /// <summary>
    /// intialization with providing facyory object injection for DataCollectionWorkspaceClient and RootDataFileReader.
    /// 
    /// Following parameter that needs to be passed as a paramter so that it is singleton and share the objects between Repository and RootDataFileReader.
    /// </summary>
    /// <param name="remoteFileImportValidator">validator for remotely downloading the file & checking the validity. which uses the subscribed importers to read the file</param>
    /// <param name="dataCollectionWorkspaceClientFactory">factory object to construct the client with http settings</param>
    /// <param name="rootDataFileReaderFactory">factory object to construct the rootfile reader to lazy loading the data once and share the data. </param>
    /// <param name="connectProjectInfo">project details information collected from the authorization popup</param>
    /// <param name="projectJobId">project job id to get downloaded from the connect</param>
    /// <param name="downloadLocation">location where it needs to be downloaded,</param>
    public ProjectJobInfoRepository(
      IRemoteFileImportValidator remoteFileImportValidator,
      DataCollectionWorkspaceClientFactory dataCollectionWorkspaceClientFactory,
      RootDataFileReaderFactory rootDataFileReaderFactory,
      ConnectProjectInfo connectProjectInfo, 
      string projectJobId,
      string downloadLocation)
    {
      this.remoteFileImportValidator = remoteFileImportValidator;
      this.projectJobId = projectJobId;
      this.connectProjectInfo = connectProjectInfo;
      // Each repository builds its own client and reader from the factories, so the reader's root
      // file state is shared only with code that holds this instance.
      dataCollectionWorkspaceClient = dataCollectionWorkspaceClientFactory(connectProjectInfo);
      rootDataFileReader = rootDataFileReaderFactory(downloadLocation);
    }

    #endregion

    /// <inheritdoc />
    public string ProjectJobRootFileName => rootDataFileReader?.RootFileName ?? string.Empty;

    /// <inheritdoc />
    public async Task<ConnectedWorkspaceResponse<IEnumerable<ProjectJobAttachmentRecord>>> GetAttachments(CancellationToken cancellationToken)
    {
      // The remote attachment list is downloaded once per repository; later calls reuse it.
      if (jobAttachments == null)
      {
        var jobAttachmentResponse = await dataCollectionWorkspaceClient.GetJobAttachmentDetails(projectJobId, cancellationToken);

        // A failure returns an empty response and leaves jobAttachments null.
        if (!jobAttachmentResponse.IsSuccess)
          return new ConnectedWorkspaceResponse<IEnumerable<ProjectJobAttachmentRecord>>();

        jobAttachments = jobAttachmentResponse.ResponseData;
      }

      var attachments = new List<ProjectJobAttachmentRecord>();
      foreach (var jobAttachment in jobAttachments)
      {
        // The processed flag is computed on every call, so it follows the current path cache
        // rather than the state at download time.
        var attachment = new ProjectJobAttachmentRecord(jobAttachment.FileName, jobAttachment.DownloadUrl, IsFileProcessed(jobAttachment), jobAttachment.Size);
        attachments.Add(attachment);
      }

      return new ConnectedWorkspaceResponse<IEnumerable<ProjectJobAttachmentRecord>>(attachments);
    }

    [SuppressMessage("Style", "S125: downloading rootfile specially we need to check more cases, since that contains permutations and combinations of non-processable.")]
    private bool IsFileProcessed(ProjectJobAttachmentDetailsResponse attachment)
    {
      // Files judged to belong to another job are reported as not processed, whether or not an
      // importer exists for them.
      if (!IsFilePartOfProject(attachment.FileName))
        return false; // not part of the root project, considered as part of other job.

      // For project files, processability depends only on whether a subscribed importer can read
      // this file name.
      return remoteFileImportValidator.IsImporterAvailable(attachment.FileName);
    }

    /// <inheritdoc />
    public async Task<ConnectedWorkspaceResponse<IProjectJobDetails>> GetJobDetails(CancellationToken cancellationToken)
    {
      var jobDetailsResponse = await dataCollectionWorkspaceClient.GetJobDetails(projectJobId, cancellationToken);

      if (!jobDetailsResponse.IsSuccess)
        return new ConnectedWorkspaceResponse<IProjectJobDetails>();

      ProjectJobInfo projectJobInfo = null;
      var jobDetails = jobDetailsResponse.ResponseData;
      // A job without a root data file yields null project info and leaves the path cache with its
      // earlier contents.
      if (jobDetails.RootDataFile != null)
      {
        var jobInfoResponse = await rootDataFileReader.GetProjectInfo(jobDetails);
        if (!jobInfoResponse.IsSuccess)
          return new ConnectedWorkspaceResponse<IProjectJobDetails>();

        projectJobInfo = jobInfoResponse.ResponseData;
        // Rebuilds the path cache from this root file, which later attachment and path lookups
        // depend on.
        CacheAttachmentFilePaths(projectJobInfo);
      }

      return new ConnectedWorkspaceResponse<IProjectJobDetails>(GetProjectDetails(jobDetails, projectJobInfo));
    }

    /// <summary>
    /// Gets the connected workspace job details.
    /// </summary>
    /// <param name="jobDetails">The job details.</param>
    /// <param name="projectJobInfo">The project job info.</param>
    public static IProjectJobDetails GetProjectDetails(ProjectJobDetailsResponse jobDetails, ProjectJobInfo projectJobInfo)
    {
      var jobId = jobDetails.JobId;
      var jobName = jobDetails.Name;
      var description = jobDetails.Attributes.Description;
      var createdDateTime = jobDetails.CreatedDateTime;
      var createdBy = GetProjectJobIdentity(jobDetails.Attributes.CreatedBy);
      var modifiedDateTime = jobDetails.ModifiedDateTime;
      var modifiedBy = GetProjectJobIdentity(jobDetails.Attributes.ModifiedBy);
      var tags = jobDetails.Attributes.Tags;
      // Select is deferred, so assignee identities are created each time the sequence is
      // enumerated.
      var assignees = jobDetails.Attributes.Assignees.Select(GetProjectJobIdentity);
      var priority = GetProjectJobPriority(jobDetails.Attributes.Priority);
      var status = GetProjectJobStatus(jobDetails.Attributes.Status);

      return new ProjectJobDetails(jobId,
                                   jobName,
                                   description,
                                   createdDateTime,
                                   createdBy,
                                   modifiedDateTime,
                                   modifiedBy,
                                   tags,
                                   assignees,
                                   priority,
                                   status,
                                   projectJobInfo);
    }

      /// <summary>
    /// Gets the project job identity.
    /// </summary>
    /// <param name="projectJobIdentityResponse">The project job identity response.</param>
    private static ProjectJobIdentity GetProjectJobIdentity(ProjectJobIdentityResponse projectJobIdentityResponse)
    {
      return new ProjectJobIdentity(projectJobIdentityResponse.Id, projectJobIdentityResponse.Name);
    }

    /// <summary>
    /// Gets the project job status.
    /// </summary>
    /// <param name="status">The status.</param>
    /// <exception cref="System.NotSupportedException"></exception>
    private static ProjectJobStatus GetProjectJobStatus(string status)
    {
      // Matching is exact and case-sensitive; for example "In Progress" with a capital P falls to
      // the default and throws.
      switch (status)
      {
        case "To do":
          return ProjectJobStatus.ToDo;
        case "Review":
          return ProjectJobStatus.Review;
        case "Closed":
          return ProjectJobStatus.Closed;
        case "In progress":
          return ProjectJobStatus.InProgress;
        default:
          throw new NotSupportedException(status + " is not a supported status.");
      }
    }

    /// <summary>
    /// Gets the project job priority.
    /// </summary>
    /// <param name="priority">The priority.</param>
    /// <exception cref="System.NotSupportedException"></exception>
    private static ProjectJobPriority GetProjectJobPriority(string priority)
    {
      // Same exact, case-sensitive matching as the status mapping; null or any other text throws.
      switch (priority)
      {
        case "Low":
          return ProjectJobPriority.Low;
        case "Normal":
          return ProjectJobPriority.Normal;
        case "High":
          return ProjectJobPriority.High;
        case "Critical":
          return ProjectJobPriority.Critical;
        default:
          throw new NotSupportedException(priority + " is not a supported status.");
      }
    }

    /// <inheritdoc />
    public string GetRelativeFolderPath(string fileName)
    {
      // Files referenced by the root project get their cached location back, matched
      // case-insensitively.
      if (attachmentFilesAndPath.ContainsKey(fileName))
        return attachmentFilesAndPath[fileName];

      // For a root file that is not cached, the path is built one level above the first segment of
      // the reader's root file name: "JobA/root.xml" gives "JobA/..", which Path.Combine then
      // joins with fileName.
      if (fileName.EndsWith("root.xml"))
      {
        var rootPathFirstSegment = rootDataFileReader.RootFileName.Split('/').FirstOrDefault();
        return Path.Combine(string.Join(@"/", new[] { rootPathFirstSegment, ".." }), fileName);
      }

      // Any other file keeps its bare name as its relative path.
      return fileName;
    }

    private void CacheAttachmentFilePaths(ProjectJobInfo projectJobInfo)
    {
      // Clearing first keeps entries from an earlier root file from surviving a reload.
      attachmentFilesAndPath.Clear();

      // Scan files come before image files, and null or empty entries are skipped.
      var locations = projectJobInfo.ScanFiles.Concat(projectJobInfo.ImageFiles).Where(f => !string.IsNullOrEmpty(f));

      foreach (var location in locations)
      {
        // Splitting on the platform separator takes the last segment, for example "Data\Scan1"
        // gives "Scan1" on Windows.
        var file = location.Split(Path.DirectorySeparatorChar).Last();
        // On duplicate file names the first location wins, so a scan file takes precedence over an
        // image file of the same name.
        if (!attachmentFilesAndPath.ContainsKey(file))
          attachmentFilesAndPath.Add(file, location);
      }
    }

    private bool IsFilePartOfProject(string fileName)
    {
      // Both names are lowercased so the root name comparison below ignores case.
      fileName = fileName.ToLower();
      var rootFileName = (rootDataFileReader.RootFileName.ToLower());

      // The root file itself, and any file the root project does not reference, count as part of
      // the project.
      if (rootFileName == fileName || !attachmentFilesAndPath.ContainsKey(fileName))
        return true;

      var rootFilePrefix = rootFileName.Split('/').FirstOrDefault();
      var fileNamePrefix = fileName.Split('/').FirstOrDefault();

      // A referenced file is excluded when it ends with ".inputdir" or when its first '/' segment
      // differs from the root file's, for example "jobb/x" against root "joba/root.xml".
      return fileName.EndsWith(".inputdir") || rootFilePrefix != fileNamePrefix ? false : true;
    }
  }
}
