// The namespace GARTEBEX.ViewModel.Reports, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Reports
{
    internal static class NamespaceDoc
    {
    }
}
