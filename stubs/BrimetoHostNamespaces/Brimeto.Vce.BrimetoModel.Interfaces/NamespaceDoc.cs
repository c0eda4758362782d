// Stand-in for the namespace Brimeto.Vce.BrimetoModel.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.BrimetoModel.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
