// Stand-in for the namespace Brimeto.Vce.Epm.Reporting of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Epm.Reporting
{
    internal static class NamespaceDoc
    {
    }
}
