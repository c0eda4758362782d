// Stand-in for Brimeto.Vce.Data.Interfaces.IImportExtraction of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer that tells which file extension it matched.</summary>
    public interface IImportExtraction
    {
        string DefinitionExtension { get; }
    }
}
