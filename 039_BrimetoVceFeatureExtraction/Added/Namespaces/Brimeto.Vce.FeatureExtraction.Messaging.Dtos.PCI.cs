// The namespace Brimeto.Vce.FeatureExtraction.Messaging.Dtos.PCI, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.Messaging.Dtos.PCI
{
    internal static class NamespaceDoc
    {
    }
}
