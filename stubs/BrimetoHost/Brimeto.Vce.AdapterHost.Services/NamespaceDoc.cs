// Stand-in for the namespace Brimeto.Vce.AdapterHost.Services of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.AdapterHost.Services
{
    internal static class NamespaceDoc
    {
    }
}
