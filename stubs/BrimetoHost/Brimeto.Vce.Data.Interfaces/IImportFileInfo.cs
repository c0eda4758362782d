// Stand-in for Brimeto.Vce.Data.Interfaces.IImportFileInfo of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An import of a file.</summary>
    public interface IImportFileInfo : Brimeto.Sdk.Interfaces.IImportInfo
    {
        string Path { get; }
        /// <summary>Set by an importer that read this file with another one: the host does not import it again.</summary>
        bool SkipImport { get; set; }
    }
}
