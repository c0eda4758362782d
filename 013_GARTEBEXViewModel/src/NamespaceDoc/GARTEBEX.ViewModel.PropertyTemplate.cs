// The namespace GARTEBEX.ViewModel.PropertyTemplate, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.PropertyTemplate
{
    internal static class NamespaceDoc
    {
    }
}
