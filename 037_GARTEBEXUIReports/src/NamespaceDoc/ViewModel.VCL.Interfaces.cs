// The namespace ViewModel.VCL.Interfaces, which the part's files import.
namespace ViewModel.VCL.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
