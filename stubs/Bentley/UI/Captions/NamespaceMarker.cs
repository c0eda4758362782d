// Stand-in for the namespace Bentley.UI.Captions of the design application (not available here):
// 023's view explore panel imports it but calls nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.UI.Captions
{
    internal static class NamespaceMarker
    {
    }
}
