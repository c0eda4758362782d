// The namespace GARTEBEX.ViewModel.Features, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Features
{
    internal static class NamespaceDoc
    {
    }
}
