// The namespace GARTEBEX.ViewModel.PropertyTemplate, which the part's files import.
namespace GARTEBEX.ViewModel.PropertyTemplate
{
    internal static class NamespaceDoc
    {
    }
}
