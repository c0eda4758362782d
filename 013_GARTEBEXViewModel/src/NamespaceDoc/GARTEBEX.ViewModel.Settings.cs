// The namespace GARTEBEX.ViewModel.Settings, which the part's files import.
namespace GARTEBEX.ViewModel.Settings
{
    internal static class NamespaceDoc
    {
    }
}
