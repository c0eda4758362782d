// The namespace GARTEBEX.ViewModel.FinishedPavementReport, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.FinishedPavementReport
{
    internal static class NamespaceDoc
    {
    }
}
