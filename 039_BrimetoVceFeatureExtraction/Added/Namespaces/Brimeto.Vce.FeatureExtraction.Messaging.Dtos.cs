// The namespace Brimeto.Vce.FeatureExtraction.Messaging.Dtos, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.Messaging.Dtos
{
    internal static class NamespaceDoc
    {
    }
}
