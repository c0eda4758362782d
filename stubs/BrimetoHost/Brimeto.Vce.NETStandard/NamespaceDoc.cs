// Stand-in for the namespace Brimeto.Vce.NETStandard of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.NETStandard
{
    internal static class NamespaceDoc
    {
    }
}
