// Stand-in for the namespace Bentley.DgnPlatform.Tools of the design application (not available here):
// 023's view panels imports it but calls nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.DgnPlatform.Tools
{
    internal static class NamespaceMarker
    {
    }
}
