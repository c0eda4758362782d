// Stand-in for the namespace Brimeto.Vce.UI.Client.Scanning of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Client.Scanning
{
    internal static class NamespaceDoc
    {
    }
}
