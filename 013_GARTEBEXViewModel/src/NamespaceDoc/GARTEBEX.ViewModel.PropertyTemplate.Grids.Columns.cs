// The namespace GARTEBEX.ViewModel.PropertyTemplate.Grids.Columns, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.PropertyTemplate.Grids.Columns
{
    internal static class NamespaceDoc
    {
    }
}
