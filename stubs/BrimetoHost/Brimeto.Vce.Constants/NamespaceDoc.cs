// Stand-in for the namespace Brimeto.Vce.Constants of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Constants
{
    internal static class NamespaceDoc
    {
    }
}
