// Stand-in for the namespace Brimeto.Vce.Data.DWG.DrawingApis of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.DWG.DrawingApis
{
    internal static class NamespaceDoc
    {
    }
}
