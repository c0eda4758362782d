// Stand-in for the namespace Bentley.UI.Captions of the design application (not available here):
// imported by 023's view explore panel; nothing is called from it, so it holds only this empty marker.
namespace Bentley.UI.Captions
{
    internal static class NamespaceMarker
    {
    }
}
