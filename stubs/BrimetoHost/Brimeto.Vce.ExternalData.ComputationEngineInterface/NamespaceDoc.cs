// Stand-in for the namespace Brimeto.Vce.ExternalData.ComputationEngineInterface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ExternalData.ComputationEngineInterface
{
    internal static class NamespaceDoc
    {
    }
}
