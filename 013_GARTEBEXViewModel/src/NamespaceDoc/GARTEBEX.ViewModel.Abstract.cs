// The namespace GARTEBEX.ViewModel.Abstract, which the part's files import.
namespace GARTEBEX.ViewModel.Abstract
{
    internal static class NamespaceDoc
    {
    }
}
