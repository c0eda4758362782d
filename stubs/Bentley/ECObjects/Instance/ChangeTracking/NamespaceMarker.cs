// Stand-in for the namespace Bentley.ECObjects.Instance.ChangeTracking (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.ECObjects.Instance.ChangeTracking
{
    internal static class NamespaceMarker
    {
    }
}
