// The namespace GARTEBEX.ViewModel.Surfaces, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Surfaces
{
    internal static class NamespaceDoc
    {
    }
}
