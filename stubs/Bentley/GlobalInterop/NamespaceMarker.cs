// Stand-in for the namespace Interop of the design application (not available here):
// 023's markup manager (as a namespace of its own) imports it but calls nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Interop
{
    internal static class NamespaceMarker
    {
    }
}
