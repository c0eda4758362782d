// The namespace GARTEBEX.ViewModel.FinishedPavementReport, which the part's files import.
namespace GARTEBEX.ViewModel.FinishedPavementReport
{
    internal static class NamespaceDoc
    {
    }
}
