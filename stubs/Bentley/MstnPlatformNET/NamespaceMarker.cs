// Stand-in for the namespace Bentley.MstnPlatformNET of the design application (not available here):
// 023's markup manager and view panels imports it but calls nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.MstnPlatformNET
{
    internal static class NamespaceMarker
    {
    }
}
