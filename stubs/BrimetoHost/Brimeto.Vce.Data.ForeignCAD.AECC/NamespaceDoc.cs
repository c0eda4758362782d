// Stand-in for the namespace Brimeto.Vce.Data.ForeignCAD.AECC of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.ForeignCAD.AECC
{
    internal static class NamespaceDoc
    {
    }
}
