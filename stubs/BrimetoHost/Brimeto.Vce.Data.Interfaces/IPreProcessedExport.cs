// Stand-in for Brimeto.Vce.Data.Interfaces.IPreProcessedExport of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>What an exporter prepared before writing.</summary>
    public interface IPreProcessedExport
    {
    }
}
