// Stand-in for the namespace Bentley.DgnPlatform.Tools of the design application (not available here):
// imported by 023's view panels; nothing is called from it, so it holds only this empty marker.
namespace Bentley.DgnPlatform.Tools
{
    internal static class NamespaceMarker
    {
    }
}
