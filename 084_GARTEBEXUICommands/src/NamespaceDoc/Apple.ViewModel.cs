// The namespace Apple.ViewModel, which the part's files import.
namespace Apple.ViewModel
{
    internal static class NamespaceDoc
    {
    }
}
