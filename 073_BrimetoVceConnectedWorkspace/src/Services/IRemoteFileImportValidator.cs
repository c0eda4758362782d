/*
 * Reports whether an importer exists for a given file extension.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Services
{
    public interface IRemoteFileImportValidator
    {
        bool IsImporterAvailable(string fileExtension);
    }
}
