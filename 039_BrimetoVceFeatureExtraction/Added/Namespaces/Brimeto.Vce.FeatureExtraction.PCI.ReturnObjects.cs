// The namespace Brimeto.Vce.FeatureExtraction.PCI.ReturnObjects, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.PCI.ReturnObjects
{
    internal static class NamespaceDoc
    {
    }
}
