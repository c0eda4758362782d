// Stand-in for the namespace Brimeto.Vce.Data.SDE.ExporterTdx of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.SDE.ExporterTdx
{
    internal static class NamespaceDoc
    {
    }
}
