// Stand-in for the namespace Brimeto.Vce.Environment.Units of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Environment.Units
{
    internal static class NamespaceDoc
    {
    }
}
