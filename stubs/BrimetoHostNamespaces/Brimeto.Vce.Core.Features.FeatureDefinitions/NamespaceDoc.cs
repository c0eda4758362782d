// Stand-in for the namespace Brimeto.Vce.Core.Features.FeatureDefinitions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Features.FeatureDefinitions
{
    internal static class NamespaceDoc
    {
    }
}
