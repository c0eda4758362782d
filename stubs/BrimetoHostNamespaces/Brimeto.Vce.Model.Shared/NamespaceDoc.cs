// Stand-in for the namespace Brimeto.Vce.Model.Shared of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Model.Shared
{
    internal static class NamespaceDoc
    {
    }
}
