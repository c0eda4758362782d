// Stand-in for the namespace Brimeto.Vce.UI.Controls.BackgroundDrawing of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.BackgroundDrawing
{
    internal static class NamespaceDoc
    {
    }
}
