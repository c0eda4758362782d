// Stand-in for the namespace Brimeto.Vce.Interfaces.License of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.License
{
    internal static class NamespaceDoc
    {
    }
}
