// The namespace Brimeto.Vce.FeatureExtraction.PCI.RuleSet, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.PCI.RuleSet
{
    internal static class NamespaceDoc
    {
    }
}
