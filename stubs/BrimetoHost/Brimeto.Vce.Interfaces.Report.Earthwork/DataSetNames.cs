// Stand-in for Brimeto.Vce.Interfaces.Report.Earthwork.DataSetNames of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Report.Earthwork
{
    /// <summary>The names of the earthwork reports' data sets.</summary>
    public static class DataSetNames
    {
    }
}
