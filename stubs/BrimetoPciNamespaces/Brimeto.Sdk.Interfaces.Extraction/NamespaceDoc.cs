// Stand-in for the namespace Brimeto.Sdk.Interfaces.Extraction of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Sdk.Interfaces.Extraction
{
    internal static class NamespaceDoc
    {
    }
}
