// Stand-in for the namespace Brimeto.Vce.Grid.Data of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Grid.Data
{
    internal static class NamespaceDoc
    {
    }
}
