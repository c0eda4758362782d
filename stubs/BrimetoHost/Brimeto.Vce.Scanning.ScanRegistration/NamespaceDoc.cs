// Stand-in for the namespace Brimeto.Vce.Scanning.ScanRegistration of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scanning.ScanRegistration
{
    internal static class NamespaceDoc
    {
    }
}
