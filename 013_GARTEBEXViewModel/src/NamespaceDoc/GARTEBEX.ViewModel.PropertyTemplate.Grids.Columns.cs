// The namespace GARTEBEX.ViewModel.PropertyTemplate.Grids.Columns, which the part's files import.
namespace GARTEBEX.ViewModel.PropertyTemplate.Grids.Columns
{
    internal static class NamespaceDoc
    {
    }
}
