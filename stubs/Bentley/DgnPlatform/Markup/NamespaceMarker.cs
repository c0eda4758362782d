// Stand-in for the namespace Bentley.DgnPlatform.Markup of the design application (not available here):
// 023's markup manager imports it but calls nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.DgnPlatform.Markup
{
    internal static class NamespaceMarker
    {
    }
}
