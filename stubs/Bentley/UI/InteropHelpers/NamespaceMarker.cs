// Stand-in for the namespace Bentley.UI.InteropHelpers of the design application's UI library (not available here):
// imported by 023's symbol selector host; nothing is called from it, so it holds only this empty marker.
namespace Bentley.UI.InteropHelpers
{
    internal static class NamespaceMarker
    {
    }
}
