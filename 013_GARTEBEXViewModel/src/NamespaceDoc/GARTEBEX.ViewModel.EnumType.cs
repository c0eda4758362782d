// The namespace GARTEBEX.ViewModel.EnumType, which the part's files import.
namespace GARTEBEX.ViewModel.EnumType
{
    internal static class NamespaceDoc
    {
    }
}
