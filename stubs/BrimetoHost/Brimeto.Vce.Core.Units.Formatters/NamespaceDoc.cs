// Stand-in for the namespace Brimeto.Vce.Core.Units.Formatters of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Units.Formatters
{
    internal static class NamespaceDoc
    {
    }
}
