// Stand-in for the namespace Infragistics.Win.UltraWinTree of the Infragistics WinForms controls: the parts import it; no member of it is called yet.
namespace Infragistics.Win.UltraWinTree
{
    internal static class NamespaceDoc
    {
    }
}
