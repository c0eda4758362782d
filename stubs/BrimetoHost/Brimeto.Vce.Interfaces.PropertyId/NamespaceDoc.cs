// Stand-in for the namespace Brimeto.Vce.Interfaces.PropertyId of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.PropertyId
{
    internal static class NamespaceDoc
    {
    }
}
