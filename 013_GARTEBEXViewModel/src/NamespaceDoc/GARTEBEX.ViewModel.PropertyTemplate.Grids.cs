// The namespace GARTEBEX.ViewModel.PropertyTemplate.Grids, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.PropertyTemplate.Grids
{
    internal static class NamespaceDoc
    {
    }
}
