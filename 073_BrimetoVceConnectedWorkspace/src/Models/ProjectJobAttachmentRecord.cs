namespace Brimeto.Vce.ConnectedWorkspace.Models
{
  /// <summary>
  /// Describes a job attachment/file record
  /// </summary>
  public class ProjectJobAttachmentRecord
  {
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="jobAttachmentName"></param>
    /// <param name="downloadPath"></param>
    /// <param name="canImport"></param>
    /// <param name="size"></param>
    public ProjectJobAttachmentRecord(
      string jobAttachmentName,
      string downloadPath,
      bool canImport,
      ulong size)
    {
      JobAttachmentName = jobAttachmentName;
      DownloadPath = downloadPath;
      CanImport = canImport;
      Size = size;
    }

    /// <summary>
    /// File name
    /// </summary>
    public string JobAttachmentName { get; }

    /// <summary>
    /// Download path
    /// </summary>
    public string DownloadPath { get; }
    
    /// <summary>
    /// Whether can be imported
    /// </summary>
    public bool CanImport { get; }

    /// <summary>
    /// Size of file
    /// </summary>
    public ulong Size { get; }
  }
}
