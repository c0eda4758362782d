// The namespace GARTEBEX.ViewModel.Contracts, which the part's files import.
namespace GARTEBEX.ViewModel.Contracts
{
    internal static class NamespaceDoc
    {
    }
}
