// The namespace Brimeto.Vce.FeatureExtraction.PCI.TemporaryPciCondition, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.PCI.TemporaryPciCondition
{
    internal static class NamespaceDoc
    {
    }
}
