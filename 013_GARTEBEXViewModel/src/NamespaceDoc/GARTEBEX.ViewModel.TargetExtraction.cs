// The namespace GARTEBEX.ViewModel.TargetExtraction, which the part's files import.
namespace GARTEBEX.ViewModel.TargetExtraction
{
    internal static class NamespaceDoc
    {
    }
}
