// Stand-in for the namespace Infragistics.Win.UltraWinDock of the Infragistics WinForms controls: the parts import it; no member of it is called yet.
namespace Infragistics.Win.UltraWinDock
{
    internal static class NamespaceDoc
    {
    }
}
