// Stand-in for the namespace Interop of the design application (not available here):
// imported by 023's markup manager as a namespace of its own; nothing is called from it, so it holds only this
// empty marker.
namespace Interop
{
    internal static class NamespaceMarker
    {
    }
}
