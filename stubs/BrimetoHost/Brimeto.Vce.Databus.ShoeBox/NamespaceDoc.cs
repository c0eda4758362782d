// Stand-in for the namespace Brimeto.Vce.Databus.ShoeBox of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Databus.ShoeBox
{
    internal static class NamespaceDoc
    {
    }
}
