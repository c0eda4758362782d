// The namespace GARTEBEX.ViewModel.Resources.Strings, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Resources.Strings
{
    internal static class NamespaceDoc
    {
    }
}
