// The namespace GARTEBEXReports.VC.Interface, which the part's files import.
namespace GARTEBEXReports.VC.Interface
{
    internal static class NamespaceDoc
    {
    }
}
