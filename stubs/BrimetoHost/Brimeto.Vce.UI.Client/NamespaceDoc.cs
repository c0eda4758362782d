// Stand-in for the namespace Brimeto.Vce.UI.Client of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Client
{
    internal static class NamespaceDoc
    {
    }
}
