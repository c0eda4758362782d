// Stand-in for the namespace Brimeto.Sdk.Core.PathObjects of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Sdk.Core.PathObjects
{
    internal static class NamespaceDoc
    {
    }
}
