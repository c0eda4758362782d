// The namespace GARTEBEX.ViewModel.Construction, which the part's files import.
namespace GARTEBEX.ViewModel.Construction
{
    internal static class NamespaceDoc
    {
    }
}
