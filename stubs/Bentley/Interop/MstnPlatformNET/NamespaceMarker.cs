// Stand-in for the namespace Bentley.Interop.MstnPlatformNET of the design application (not available here):
// imported by 023's named-view tree node; nothing is called from it, so it holds only this empty marker.
namespace Bentley.Interop.MstnPlatformNET
{
    internal static class NamespaceMarker
    {
    }
}
