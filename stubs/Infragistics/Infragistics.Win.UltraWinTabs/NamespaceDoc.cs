// Stand-in for the namespace Infragistics.Win.UltraWinTabs of the Infragistics WinForms controls: the parts import it; no member of it is called yet.
namespace Infragistics.Win.UltraWinTabs
{
    internal static class NamespaceDoc
    {
    }
}
