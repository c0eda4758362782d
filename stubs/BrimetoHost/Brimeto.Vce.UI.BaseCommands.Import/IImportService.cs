// Stand-in for Brimeto.Vce.UI.BaseCommands.Import.IImportService of the host application's SDK: the host's import of files into the
// current project (the commands get it handed in).
namespace Brimeto.Vce.UI.BaseCommands.Import
{
    public interface IImportService
    {
        /// <summary>Imports the file into the current project; false when it could not be imported.</summary>
        bool ImportFiles(string filePath, bool showDialog, bool zoomToExtents, bool keepSelection);
    }
}
