// The namespace GARTEBEX.ViewModel.Resources.Strings, which the part's files import.
namespace GARTEBEX.ViewModel.Resources.Strings
{
    internal static class NamespaceDoc
    {
    }
}
