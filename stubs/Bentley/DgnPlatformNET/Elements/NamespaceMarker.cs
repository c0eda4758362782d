// Stand-in for the namespace Bentley.DgnPlatformNET.Elements of the design application (not available here):
// imported by 023's markup manager; nothing is called from it, so it holds only this empty marker.
namespace Bentley.DgnPlatformNET.Elements
{
    internal static class NamespaceMarker
    {
    }
}
