// Stand-in for Brimeto.Vce.Data.Interfaces.IImporterSupport of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The files an importer reads besides the one chosen.</summary>
    public interface IImporterSupport
    {
        string[] GetBeforeImportFiles();
        string[] GetAfterImportFiles();
        string[] FileExtensions();
    }
}
