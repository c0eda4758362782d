// The namespace GARTEBEX.ViewModel.Features, which the part's files import.
namespace GARTEBEX.ViewModel.Features
{
    internal static class NamespaceDoc
    {
    }
}
