// Stand-in for the namespace Bentley.ECSystem.Repository.Schema (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.ECSystem.Repository.Schema
{
    internal static class NamespaceMarker
    {
    }
}
