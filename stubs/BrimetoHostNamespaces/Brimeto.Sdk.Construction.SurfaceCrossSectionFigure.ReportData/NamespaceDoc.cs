// Stand-in for the namespace Brimeto.Sdk.Construction.SurfaceCrossSectionFigure.ReportData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Construction.SurfaceCrossSectionFigure.ReportData
{
    internal static class NamespaceDoc
    {
    }
}
