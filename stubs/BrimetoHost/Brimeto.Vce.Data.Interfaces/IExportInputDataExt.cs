// Stand-in for Brimeto.Vce.Data.Interfaces.IExportInputDataExt of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Export input with the values the exporter's own control gathered.</summary>
    public interface IExportInputDataExt
    {
        object[] Data { get; set; }
    }
}
