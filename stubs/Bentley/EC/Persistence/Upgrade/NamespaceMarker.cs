// Stand-in for the namespace Bentley.EC.Persistence.Upgrade (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.EC.Persistence.Upgrade
{
    internal static class NamespaceMarker
    {
    }
}
