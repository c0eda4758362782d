// Stand-in for the namespace Brimeto.Sdk.FeatureDefinitions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.FeatureDefinitions
{
    internal static class NamespaceDoc
    {
    }
}
