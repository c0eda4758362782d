// The namespace GARTEBEX.ViewModel.Services, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Services
{
    internal static class NamespaceDoc
    {
    }
}
