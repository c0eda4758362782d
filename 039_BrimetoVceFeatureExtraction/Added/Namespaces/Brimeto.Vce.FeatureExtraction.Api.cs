// The namespace Brimeto.Vce.FeatureExtraction.Api, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.Api
{
    internal static class NamespaceDoc
    {
    }
}
