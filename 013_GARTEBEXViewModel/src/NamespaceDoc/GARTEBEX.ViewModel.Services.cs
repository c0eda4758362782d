// The namespace GARTEBEX.ViewModel.Services, which the part's files import.
namespace GARTEBEX.ViewModel.Services
{
    internal static class NamespaceDoc
    {
    }
}
