// Stand-in for the namespace Brimeto.Vce.Machine of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Machine
{
    internal static class NamespaceDoc
    {
    }
}
