// Stand-in for the namespace Brimeto.Vce.Interface.Data of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interface.Data
{
    internal static class NamespaceDoc
    {
    }
}
