// Stand-in for the namespace Brimeto.Vce.Elements of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Elements
{
    internal static class NamespaceDoc
    {
    }
}
