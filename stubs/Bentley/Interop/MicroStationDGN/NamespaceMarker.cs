// Stand-in for the namespace Bentley.Interop.MicroStationDGN of the design application (not available here):
// imported by 023's view panels; nothing is called from it, so it holds only this empty marker.
namespace Bentley.Interop.MicroStationDGN
{
    internal static class NamespaceMarker
    {
    }
}
