// Stand-in for the namespace Bentley.ECSystem.Collections (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.ECSystem.Collections
{
    internal static class NamespaceMarker
    {
    }
}
