// Stand-in for the namespace Bentley.DgnPlatform.Markup of the design application (not available here):
// imported by 023's markup manager; nothing is called from it, so it holds only this empty marker.
namespace Bentley.DgnPlatform.Markup
{
    internal static class NamespaceMarker
    {
    }
}
