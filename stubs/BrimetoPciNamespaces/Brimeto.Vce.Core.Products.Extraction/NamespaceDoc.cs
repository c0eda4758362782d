// Stand-in for the namespace Brimeto.Vce.Core.Products.Extraction of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Vce.Core.Products.Extraction
{
    internal static class NamespaceDoc
    {
    }
}
