// Stand-in for the namespace Brimeto.Vce.MobileMapping.ProjectData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MobileMapping.ProjectData
{
    internal static class NamespaceDoc
    {
    }
}
