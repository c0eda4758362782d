// The namespace Brimeto.Vce.FeatureExtraction.Dtos, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.Dtos
{
    internal static class NamespaceDoc
    {
    }
}
