// The namespace GARTEBEX.ViewModel.Converter, which the part's files import.
namespace GARTEBEX.ViewModel.Converter
{
    internal static class NamespaceDoc
    {
    }
}
