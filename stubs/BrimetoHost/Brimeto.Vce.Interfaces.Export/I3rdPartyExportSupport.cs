// Stand-in for Brimeto.Vce.Interfaces.Export.I3rdPartyExportSupport of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Export
{
    /// <summary>Marks members that other CAD programs can take.</summary>
    public interface I3rdPartyExportSupport
    {
    }
}
