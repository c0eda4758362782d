// Stand-in for the namespace Brimeto.Vce.AuxiliaryInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.AuxiliaryInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
