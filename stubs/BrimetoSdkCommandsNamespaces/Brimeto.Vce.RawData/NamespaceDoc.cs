// Stand-in for the namespace Brimeto.Vce.RawData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.RawData
{
    internal static class NamespaceDoc
    {
    }
}
