// Stand-in for the namespace Brimeto.Vce.Architecture.Services of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Architecture.Services
{
    internal static class NamespaceDoc
    {
    }
}
