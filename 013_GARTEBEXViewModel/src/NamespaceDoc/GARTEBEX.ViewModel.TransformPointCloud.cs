// The namespace GARTEBEX.ViewModel.TransformPointCloud, which the part's files import.
namespace GARTEBEX.ViewModel.TransformPointCloud
{
    internal static class NamespaceDoc
    {
    }
}
