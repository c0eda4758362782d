// Stand-in for Brimeto.Vce.Data.Interfaces.IPreProcessedImport of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>What an importer found before the import proper.</summary>
    public interface IPreProcessedImport
    {
        ePreProcessResult Status { get; set; }
    }
}
