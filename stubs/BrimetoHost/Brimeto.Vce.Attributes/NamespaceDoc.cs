// Stand-in for the namespace Brimeto.Vce.Attributes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Attributes
{
    internal static class NamespaceDoc
    {
    }
}
