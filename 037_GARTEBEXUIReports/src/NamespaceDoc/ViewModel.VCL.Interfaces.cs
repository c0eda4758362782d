// The namespace ViewModel.VCL.Interfaces, which the part's files import: no file of it is in the first commit.
namespace ViewModel.VCL.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
