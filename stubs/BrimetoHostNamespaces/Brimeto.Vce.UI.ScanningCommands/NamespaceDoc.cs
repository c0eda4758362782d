// Stand-in for the namespace Brimeto.Vce.UI.ScanningCommands (the scanning commands part, not in the build): the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ScanningCommands
{
    internal static class NamespaceDoc
    {
    }
}
