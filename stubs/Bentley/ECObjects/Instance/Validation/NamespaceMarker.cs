// Stand-in for the namespace Bentley.ECObjects.Instance.Validation (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.ECObjects.Instance.Validation
{
    internal static class NamespaceMarker
    {
    }
}
