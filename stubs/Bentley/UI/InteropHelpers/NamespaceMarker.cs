// Stand-in for the namespace Bentley.UI.InteropHelpers of the design application's UI library (not available here):
// 023's text-editor interfaces import it but call nothing from it, so it holds only this empty marker.
namespace Bentley.UI.InteropHelpers
{
    internal static class NamespaceMarker
    {
    }
}
