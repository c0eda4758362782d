// Stand-in for the namespace Brimeto.Vce.Civil.Utilities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Civil.Utilities
{
    internal static class NamespaceDoc
    {
    }
}
