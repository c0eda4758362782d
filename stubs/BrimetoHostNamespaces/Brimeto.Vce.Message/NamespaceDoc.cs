// Stand-in for the namespace Brimeto.Vce.Message of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Message
{
    internal static class NamespaceDoc
    {
    }
}
