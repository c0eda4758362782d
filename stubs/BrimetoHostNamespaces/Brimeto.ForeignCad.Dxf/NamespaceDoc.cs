// Stand-in for the namespace Brimeto.ForeignCad.Dxf of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.ForeignCad.Dxf
{
    internal static class NamespaceDoc
    {
    }
}
