// Stand-in for Brimeto.Vce.Data.Interfaces.ExporterValidateParameter of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Which input an exporter's validation error is about.</summary>
    public enum ExporterValidateParameter
    {
        Selection,
        StartStation,
        EndStation,
        FileName
    }
}
