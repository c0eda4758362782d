// Stand-in for the namespace Brimeto.Vce.Interfaces.Units.Standard of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Units.Standard
{
    internal static class NamespaceDoc
    {
    }
}
