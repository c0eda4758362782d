// Stand-in for the namespace Brimeto.Vce.ScanningCommands of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ScanningCommands
{
    internal static class NamespaceDoc
    {
    }
}
