// The namespace GARTEBEXReports.VC.Interface, which the part's files import: no file of it is in the first commit.
namespace GARTEBEXReports.VC.Interface
{
    internal static class NamespaceDoc
    {
    }
}
