// Stand-in for the namespace Brimeto.Vce.Gem.AnalysisVolumes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.AnalysisVolumes
{
    internal static class NamespaceDoc
    {
    }
}
