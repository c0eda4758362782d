// Stand-in for the namespace Brimeto.Vce.DataManager of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DataManager
{
    internal static class NamespaceDoc
    {
    }
}
