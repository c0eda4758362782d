// Stand-in for the namespace Bentley.Interop.MstnPlatformNET of the design application (not available here):
// 023's named-view tree node imports it but calls nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.Interop.MstnPlatformNET
{
    internal static class NamespaceMarker
    {
    }
}
