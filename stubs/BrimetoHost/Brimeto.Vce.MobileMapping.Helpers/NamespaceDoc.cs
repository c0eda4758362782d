// Stand-in for the namespace Brimeto.Vce.MobileMapping.Helpers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.Helpers
{
    internal static class NamespaceDoc
    {
    }
}
