// Stand-in for the namespace Brimeto.Vce.Interfaces.Client.FeatureAnalysis of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Client.FeatureAnalysis
{
    internal static class NamespaceDoc
    {
    }
}
