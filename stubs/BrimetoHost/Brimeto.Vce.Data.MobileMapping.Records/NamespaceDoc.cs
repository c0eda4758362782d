// Stand-in for the namespace Brimeto.Vce.Data.MobileMapping.Records of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.MobileMapping.Records
{
    internal static class NamespaceDoc
    {
    }
}
