// The namespace Brimeto.Vce.FeatureExtraction.PCI.TemporaryPciCondition.DefectFind, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.PCI.TemporaryPciCondition.DefectFind
{
    internal static class NamespaceDoc
    {
    }
}
