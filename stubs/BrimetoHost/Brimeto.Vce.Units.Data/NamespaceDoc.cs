// Stand-in for the namespace Brimeto.Vce.Units.Data of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Units.Data
{
    internal static class NamespaceDoc
    {
    }
}
