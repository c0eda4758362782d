// Stand-in for the namespace Bentley.DgnPlatform.Elements of the design application (not available here):
// imported by 023's markup manager and view panels; nothing is called from it, so it holds only this empty marker.
namespace Bentley.DgnPlatform.Elements
{
    internal static class NamespaceMarker
    {
    }
}
