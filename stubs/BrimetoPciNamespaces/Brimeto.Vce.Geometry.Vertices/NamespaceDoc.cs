// Stand-in for the namespace Brimeto.Vce.Geometry.Vertices of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Vce.Geometry.Vertices
{
    internal static class NamespaceDoc
    {
    }
}
