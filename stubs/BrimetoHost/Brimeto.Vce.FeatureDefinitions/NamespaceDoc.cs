// Stand-in for the namespace Brimeto.Vce.FeatureDefinitions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.FeatureDefinitions
{
    internal static class NamespaceDoc
    {
    }
}
