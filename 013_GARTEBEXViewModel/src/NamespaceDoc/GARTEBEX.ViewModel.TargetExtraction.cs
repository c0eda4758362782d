// The namespace GARTEBEX.ViewModel.TargetExtraction, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.TargetExtraction
{
    internal static class NamespaceDoc
    {
    }
}
