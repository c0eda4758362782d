// Stand-in for the namespace Bentley.DgnPlatform.DgnEC of the design application (not available here):
// 023's named-view panel imports it but calls nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.DgnPlatform.DgnEC
{
    internal static class NamespaceMarker
    {
    }
}
