// Stand-in for the namespace Brimeto.eCog.Data of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.eCog.Data
{
    internal static class NamespaceDoc
    {
    }
}
