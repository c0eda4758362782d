// Stand-in for the namespace Brimeto.Vce.Util.DataSources of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Util.DataSources
{
    internal static class NamespaceDoc
    {
    }
}
