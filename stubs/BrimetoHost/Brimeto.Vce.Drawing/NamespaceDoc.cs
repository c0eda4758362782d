// Stand-in for the namespace Brimeto.Vce.Drawing of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Drawing
{
    internal static class NamespaceDoc
    {
    }
}
