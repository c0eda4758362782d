// Stand-in for the namespace Brimeto.Vce.Migration.StringTables of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Vce.Migration.StringTables
{
    internal static class NamespaceDoc
    {
    }
}
