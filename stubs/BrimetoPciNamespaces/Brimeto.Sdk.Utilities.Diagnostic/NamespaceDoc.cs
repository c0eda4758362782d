// Stand-in for the namespace Brimeto.Sdk.Utilities.Diagnostic of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Sdk.Utilities.Diagnostic
{
    internal static class NamespaceDoc
    {
    }
}
