// Stand-in for the namespace Infragistics.Win.UltraWinTree.Paint of the Infragistics WinForms controls: the parts import it; no member of it is called yet.
namespace Infragistics.Win.UltraWinTree.Paint
{
    internal static class NamespaceDoc
    {
    }
}
