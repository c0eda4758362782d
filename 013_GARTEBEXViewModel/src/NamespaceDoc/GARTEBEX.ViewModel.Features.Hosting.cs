// The namespace GARTEBEX.ViewModel.Features.Hosting, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Features.Hosting
{
    internal static class NamespaceDoc
    {
    }
}
