// Stand-in for the namespace Bentley.UI.Drawing of the design application (not available here):
// imported by 023's markup manager; nothing is called from it, so it holds only this empty marker.
namespace Bentley.UI.Drawing
{
    internal static class NamespaceMarker
    {
    }
}
