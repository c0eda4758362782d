// Stand-in for the namespace Brimeto.Vce.MobileMapping.Properties of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Properties
{
    internal static class NamespaceDoc
    {
    }
}
