// The namespace Brimeto.Vce.FeatureExtraction.Image, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.Image
{
    internal static class NamespaceDoc
    {
    }
}
