// Stand-in for the namespace Brimeto.Vce.UtilityInterfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UtilityInterfaces
{
    internal static class NamespaceDoc
    {
    }
}
