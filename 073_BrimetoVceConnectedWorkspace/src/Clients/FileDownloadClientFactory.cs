namespace Brimeto.Vce.ConnectedWorkspace.Clients
{
    /// <summary>
    /// Builds a download client that saves into the given download location.
    /// </summary>
    public delegate IFileDownloadClient FileDownloadClientFactory(string downloadLocation);
}
