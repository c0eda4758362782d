// Stand-in for the namespace Brimeto.Vce.Interfaces.Options of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Options
{
    internal static class NamespaceDoc
    {
    }
}
