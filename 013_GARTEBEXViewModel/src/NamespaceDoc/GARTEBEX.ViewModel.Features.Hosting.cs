// The namespace GARTEBEX.ViewModel.Features.Hosting, which the part's files import.
namespace GARTEBEX.ViewModel.Features.Hosting
{
    internal static class NamespaceDoc
    {
    }
}
