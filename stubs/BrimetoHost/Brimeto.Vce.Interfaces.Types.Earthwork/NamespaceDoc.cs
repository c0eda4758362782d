// Stand-in for the namespace Brimeto.Vce.Interfaces.Types.Earthwork of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Types.Earthwork
{
    internal static class NamespaceDoc
    {
    }
}
