// Stand-in for the namespace Brimeto.Vce.Core.Settings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Settings
{
    internal static class NamespaceDoc
    {
    }
}
