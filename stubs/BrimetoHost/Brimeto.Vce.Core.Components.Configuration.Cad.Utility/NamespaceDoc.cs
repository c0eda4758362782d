// Stand-in for the namespace Brimeto.Vce.Core.Components.Configuration.Cad.Utility of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Components.Configuration.Cad.Utility
{
    internal static class NamespaceDoc
    {
    }
}
