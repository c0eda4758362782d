using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.ConnectedWorkspace.Clients;
using Brimeto.Vce.ConnectedWorkspace.Clients.Models;
using Brimeto.Vce.ConnectedWorkspace.Models;
using Brimeto.Vce.Data.GeneralSurvey;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.JobXML;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
  /// <summary>
  /// To read project infromation from the file
  /// </summary>
  public class RootDataFileReader : IRootDataFileReader
  {
    private readonly string _downloadLocation;

    private readonly ImportGeneralSurveyJobFactory _importGeneralSurveyJobFactory;
    private readonly IFileDownloadClient _fileDownloadClient;
    private readonly FileReaderNoProjectFactory _fileReaderFactory;
    private IFileReader _fileReader;
    private string _rootDataFile;

    /// <summary>
    /// Creates a new instance of the root data file reader
    /// </summary>
    /// <param name="downloadLocation"></param>
    /// <param name="importGeneralSurveyJobFactory"></param>
    /// <param name="fileDownloadClientFactory"></param>
    /// <param name="fileReaderFactory"></param>
    public RootDataFileReader(
      string downloadLocation, 
      ImportGeneralSurveyJobFactory importGeneralSurveyJobFactory, 
      FileDownloadClientFactory fileDownloadClientFactory,
      FileReaderNoProjectFactory fileReaderFactory)
    {
      _downloadLocation = downloadLocation;

      _importGeneralSurveyJobFactory = importGeneralSurveyJobFactory;
      _fileDownloadClient = fileDownloadClientFactory(downloadLocation);
      _fileReaderFactory = fileReaderFactory;
    }

    /// <summary>
    /// Root file from the the project infromation
    /// </summary>
    public string RootFileName
    {
      get { return _rootDataFile; }
      private set { _rootDataFile = value; }
    }

    /// <summary>
    /// Gets the project information
    /// </summary>
    /// <param name="projectJobDetails"></param>
    public async Task<ConnectedWorkspaceResponse<ProjectJobInfo>> GetProjectInfo(ProjectJobDetailsResponse projectJobDetails)
    {
      var projectJobAttachmentDetails = projectJobDetails.RootDataFile;
      RootFileName = projectJobAttachmentDetails.FileName;

      //Download the file and get the Surveyor CSD
      var commandResponse = await _fileDownloadClient.DownloadData(
        projectJobAttachmentDetails.DownloadUrl, 
        RootFileName, 
        c => { /* No args to handle */ });

      var jobFile = commandResponse.ResponseData;

      if (!commandResponse.IsSuccess)
      {
        return new ConnectedWorkspaceResponse<ProjectJobInfo>();
      }

      var rootDataFileToRead = RootFileName;

      //We can only download a converted file, so the root file name is a file we can't read. We need to convert it back to its raw format/JobXML
      if (RootFileName.EndsWith(".vfz"))
      {
        var rawFileName = RootFileName.Substring(0, RootFileName.Length - ".vfz".Length);
        rootDataFileToRead = Path.Combine(_downloadLocation, rawFileName + ".job");

        var generalSurveyJob = _importGeneralSurveyJobFactory();
        generalSurveyJob.CanImport(jobFile, null);
        generalSurveyJob.ConvertFile(jobFile, FileType.Job, 0, ref rootDataFileToRead);
      }

      _fileReader = _fileReaderFactory(rootDataFileToRead);

      var csd = _fileReader.ReadCSD();
      var downloadedRelatedFiles = _fileReader.RelatedFiles.Where(f => !string.IsNullOrEmpty(f));
      var projectJobInfo =
        new ProjectJobInfo(
          RootFileName,
          csd.Zone,
          csd.Datum?.Name ?? string.Empty,
          csd.Geoid?.Name ?? string.Empty,
          _fileReader.ScanFiles,
          downloadedRelatedFiles,
          _fileReader.ReadReductionPoints().Count);

      return new ConnectedWorkspaceResponse<ProjectJobInfo>(projectJobInfo);
    }
  }
}
