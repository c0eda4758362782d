// Stand-in for the namespace Bentley.MstnPlatformNET of the design application (not available here):
// imported by 023's markup manager and view panels; nothing is called from it, so it holds only this empty marker.
namespace Bentley.MstnPlatformNET
{
    internal static class NamespaceMarker
    {
    }
}
