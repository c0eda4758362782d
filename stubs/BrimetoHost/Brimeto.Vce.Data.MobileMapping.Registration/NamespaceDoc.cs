// Stand-in for the namespace Brimeto.Vce.Data.MobileMapping.Registration of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    internal static class NamespaceDoc
    {
    }
}
