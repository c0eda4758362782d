// Stand-in for the namespace Brimeto.Vce.Application of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Application
{
    internal static class NamespaceDoc
    {
    }
}
