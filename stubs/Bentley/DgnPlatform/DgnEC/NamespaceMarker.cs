// Stand-in for the namespace Bentley.DgnPlatform.DgnEC of the design application (not available here):
// imported by 023's named-view panel; nothing is called from it, so it holds only this empty marker.
namespace Bentley.DgnPlatform.DgnEC
{
    internal static class NamespaceMarker
    {
    }
}
