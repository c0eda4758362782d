// Stand-in for the namespace Bentley.ECPluginCore.ECSchemaConversion (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve.
namespace Bentley.ECPluginCore.ECSchemaConversion
{
    internal static class NamespaceMarker
    {
    }
}
