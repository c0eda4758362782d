// Stand-in for the namespace Brimeto.Vce.UI.Tools.Information of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Tools.Information
{
    internal static class NamespaceDoc
    {
    }
}
