// Stand-in for the namespace Brimeto.Vce.Constructs.BridgeOffset of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Constructs.BridgeOffset
{
    internal static class NamespaceDoc
    {
    }
}
