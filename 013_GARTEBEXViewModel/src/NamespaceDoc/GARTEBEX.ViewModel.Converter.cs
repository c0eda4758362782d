// The namespace GARTEBEX.ViewModel.Converter, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.ViewModel.Converter
{
    internal static class NamespaceDoc
    {
    }
}
