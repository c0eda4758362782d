// Stand-in for the namespace Brimeto.Vce.Scanning.FeatureExtraction.LineExtraction of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scanning.FeatureExtraction.LineExtraction
{
    internal static class NamespaceDoc
    {
    }
}
