// The namespace GARTEBEX.ViewModel.CreateClosedLinestringsFromLines.TargetExtraction, which the part's files import.
namespace GARTEBEX.ViewModel.CreateClosedLinestringsFromLines.TargetExtraction
{
    internal static class NamespaceDoc
    {
    }
}
