// The namespace GARTEBEX.ViewModel.Reports, which the part's files import.
namespace GARTEBEX.ViewModel.Reports
{
    internal static class NamespaceDoc
    {
    }
}
