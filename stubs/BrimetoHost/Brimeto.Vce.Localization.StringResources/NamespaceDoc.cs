// Stand-in for the namespace Brimeto.Vce.Localization.StringResources of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Localization.StringResources
{
    internal static class NamespaceDoc
    {
    }
}
