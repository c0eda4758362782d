// Stand-in for the namespace Brimeto.Vce.Trans of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Trans
{
    internal static class NamespaceDoc
    {
    }
}
