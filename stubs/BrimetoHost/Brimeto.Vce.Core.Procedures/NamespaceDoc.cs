// Stand-in for the namespace Brimeto.Vce.Core.Procedures of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Procedures
{
    internal static class NamespaceDoc
    {
    }
}
