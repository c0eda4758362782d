// Stand-in for the namespace Brimeto.Vce.Interfaces.Computing of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Computing
{
    internal static class NamespaceDoc
    {
    }
}
