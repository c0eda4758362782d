namespace Brimeto.Vce.ConnectedWorkspace.Models
{
  /// <summary>
  /// Information about project that is needed to connect
  /// </summary>
  public class ConnectProjectInfo
  {
    /// <summary>
    /// Create an instance of ConnectProjectInfo
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="region"></param>
    public ConnectProjectInfo(
      string projectId,
      string region)
    {
      ProjectId = projectId;
      Region = region;
    }

    /// <summary>
    /// Id of project
    /// </summary>
    public string ProjectId { get; set; }
    /// <summary>
    /// Region the project exists in
    /// </summary>
    public string Region { get; set; }
  }
}
