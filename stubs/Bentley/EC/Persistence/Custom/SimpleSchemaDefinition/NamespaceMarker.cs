// Stand-in for the namespace Bentley.EC.Persistence.Custom.SimpleSchemaDefinition (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.EC.Persistence.Custom.SimpleSchemaDefinition
{
    internal static class NamespaceMarker
    {
    }
}
