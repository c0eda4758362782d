// Stand-in for the namespace Brimeto.Vce.Text of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Text
{
    internal static class NamespaceDoc
    {
    }
}
