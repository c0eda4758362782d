// Stand-in for the namespace Bentley.ECObjects.ECSchemaFile (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.ECObjects.ECSchemaFile
{
    internal static class NamespaceMarker
    {
    }
}
