// The namespace ViewModel, which the part's files import.
namespace ViewModel
{
    internal static class NamespaceDoc
    {
    }
}
