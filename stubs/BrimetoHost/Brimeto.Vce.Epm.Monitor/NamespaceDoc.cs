// Stand-in for the namespace Brimeto.Vce.Epm.Monitor of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Epm.Monitor
{
    internal static class NamespaceDoc
    {
    }
}
