// Stand-in for the namespace Brimeto.Vce.Core.Units of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Units
{
    internal static class NamespaceDoc
    {
    }
}
