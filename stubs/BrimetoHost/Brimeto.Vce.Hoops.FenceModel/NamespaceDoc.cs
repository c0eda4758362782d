// Stand-in for the namespace Brimeto.Vce.Hoops.FenceModel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Hoops.FenceModel
{
    internal static class NamespaceDoc
    {
    }
}
