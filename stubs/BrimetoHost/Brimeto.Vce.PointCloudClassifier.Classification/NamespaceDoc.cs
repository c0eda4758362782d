// Stand-in for the namespace Brimeto.Vce.PointCloudClassifier.Classification of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.PointCloudClassifier.Classification
{
    internal static class NamespaceDoc
    {
    }
}
