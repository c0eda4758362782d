// The namespace GARTEBEX.ViewModel.PropertyTemplate.Grids, which the part's files import.
namespace GARTEBEX.ViewModel.PropertyTemplate.Grids
{
    internal static class NamespaceDoc
    {
    }
}
