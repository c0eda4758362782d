// Stand-in for the namespace Brimeto.Vce.Gem.DtmVolumes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.DtmVolumes
{
    internal static class NamespaceDoc
    {
    }
}
