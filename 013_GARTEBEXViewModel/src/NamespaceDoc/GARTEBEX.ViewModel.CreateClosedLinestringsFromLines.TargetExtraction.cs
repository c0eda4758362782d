// The namespace GARTEBEX.ViewModel.CreateClosedLinestringsFromLines.TargetExtraction, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.CreateClosedLinestringsFromLines.TargetExtraction
{
    internal static class NamespaceDoc
    {
    }
}
