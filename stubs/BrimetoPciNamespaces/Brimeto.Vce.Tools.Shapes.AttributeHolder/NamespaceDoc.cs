// Stand-in for the namespace Brimeto.Vce.Tools.Shapes.AttributeHolder of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Vce.Tools.Shapes.AttributeHolder
{
    internal static class NamespaceDoc
    {
    }
}
