// The namespace GARTEBEX.ViewModel.TransformPointCloud, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.TransformPointCloud
{
    internal static class NamespaceDoc
    {
    }
}
