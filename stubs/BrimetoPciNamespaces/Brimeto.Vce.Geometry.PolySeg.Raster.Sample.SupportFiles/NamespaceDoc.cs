// Stand-in for the namespace Brimeto.Vce.Geometry.PolySeg.Raster.Sample.SupportFiles of the host application's SDK: 039's pavement condition inspection imports it. Compiled into 039 only
// (linked by its project).
namespace Brimeto.Vce.Geometry.PolySeg.Raster.Sample.SupportFiles
{
    internal static class NamespaceDoc
    {
    }
}
