// Stand-in for the namespace Brimeto.Vce.UnitsManager of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UnitsManager
{
    internal static class NamespaceDoc
    {
    }
}
