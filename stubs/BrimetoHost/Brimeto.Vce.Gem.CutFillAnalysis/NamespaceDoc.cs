// Stand-in for the namespace Brimeto.Vce.Gem.CutFillAnalysis of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.CutFillAnalysis
{
    internal static class NamespaceDoc
    {
    }
}
