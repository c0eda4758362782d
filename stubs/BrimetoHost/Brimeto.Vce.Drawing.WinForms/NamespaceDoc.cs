// Stand-in for the namespace Brimeto.Vce.Drawing.WinForms of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Drawing.WinForms
{
    internal static class NamespaceDoc
    {
    }
}
