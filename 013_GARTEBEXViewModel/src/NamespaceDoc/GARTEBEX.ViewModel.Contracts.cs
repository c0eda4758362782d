// The namespace GARTEBEX.ViewModel.Contracts, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Contracts
{
    internal static class NamespaceDoc
    {
    }
}
