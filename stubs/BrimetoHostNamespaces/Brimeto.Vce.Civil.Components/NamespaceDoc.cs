// Stand-in for the namespace Brimeto.Vce.Civil.Components of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Civil.Components
{
    internal static class NamespaceDoc
    {
    }
}
