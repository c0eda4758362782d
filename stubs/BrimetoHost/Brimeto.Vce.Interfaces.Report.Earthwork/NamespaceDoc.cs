// Stand-in for the namespace Brimeto.Vce.Interfaces.Report.Earthwork of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Report.Earthwork
{
    internal static class NamespaceDoc
    {
    }
}
