// Stand-in for the namespace Brimeto.Vce.Construction.UIServices of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Construction.UIServices
{
    internal static class NamespaceDoc
    {
    }
}
