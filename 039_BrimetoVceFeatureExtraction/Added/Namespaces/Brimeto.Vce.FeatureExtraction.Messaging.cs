// The namespace Brimeto.Vce.FeatureExtraction.Messaging, which the pavement condition inspection imports; none of its members is called.
namespace Brimeto.Vce.FeatureExtraction.Messaging
{
    internal static class NamespaceDoc
    {
    }
}
