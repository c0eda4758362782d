// Stand-in for the namespace Infragistics.Win.UltraWinDataSource of the Infragistics WinForms controls: the parts import it; no member of it is called yet.
namespace Infragistics.Win.UltraWinDataSource
{
    internal static class NamespaceDoc
    {
    }
}
