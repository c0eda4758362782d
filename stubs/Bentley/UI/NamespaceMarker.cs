// Stand-in for the namespace Bentley.UI of the design application (not available here):
// 023's named-view tree node imports it but calls nothing from it, so it holds only this empty marker.
namespace Bentley.UI
{
    internal static class NamespaceMarker
    {
    }
}
