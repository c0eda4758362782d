// Stand-in for the namespace Brimeto.Vce.Reporting.Core of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Reporting.Core
{
    internal static class NamespaceDoc
    {
    }
}
