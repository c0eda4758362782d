// Stand-in for the namespace Bentley.ECSchemaPluginCore (not available here): the Bentley parts import it but call
// nothing from it, so it holds only this empty marker that lets the import resolve. It is a project of
// its own because the class editor (036) names a global ECSchemaPluginCore namespace that this one would hide.
namespace Bentley.ECSchemaPluginCore
{
    internal static class NamespaceMarker
    {
    }
}
