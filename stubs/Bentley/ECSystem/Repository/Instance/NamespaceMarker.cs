// Stand-in for the namespace Bentley.ECSystem.Repository.Instance (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.ECSystem.Repository.Instance
{
    internal static class NamespaceMarker
    {
    }
}
