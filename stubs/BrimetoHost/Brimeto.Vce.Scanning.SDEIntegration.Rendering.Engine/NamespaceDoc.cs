// Stand-in for the namespace Brimeto.Vce.Scanning.SDEIntegration.Rendering.Engine of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scanning.SDEIntegration.Rendering.Engine
{
    internal static class NamespaceDoc
    {
    }
}
